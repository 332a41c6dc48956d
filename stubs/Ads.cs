// Stand-ins for the ad SDKs: Unity Ads (UnityEngine.Advertisements), the AdMob plugin (admob), AppLovin,
// Heyzap and StartApp. Plain replacements, not the services: no ad network can be reached here, so each
// "is an ad ready" call answers no, and each show or remove prints one line saying what was asked.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId) { }
        public static bool IsReady() { return false; }
        public static void Show() { Console.WriteLine("Unity Ads: interstitial shown"); }
    }
}

namespace admob
{
    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_CENTER = 2, BOTTOM_CENTER = 8;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static Admob Instance() { return instance; }

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string instanceName)
        {
            Console.WriteLine("AdMob: banner '" + instanceName + "' shown");
        }

        public void removeNativeBanner(string instanceName)
        {
            Console.WriteLine("AdMob: banner '" + instanceName + "' removed");
        }
    }
}

public static class AppLovin
{
    public static void InitializeSdk() { }
    public static void SetSdkKey(string key) { }
    public static void PreloadInterstitial() { }
    public static bool IsPreloadedInterstitialVideo() { return false; }
    public static void ShowInterstitial() { Console.WriteLine("AppLovin: interstitial shown"); }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int options) { }
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() { }
        public static bool IsAvailable() { return false; }
        public static void Show() { Console.WriteLine("Heyzap: interstitial shown"); }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init() { }
        public static void loadAd() { }
        public static void showAd() { Console.WriteLine("StartApp: interstitial shown"); }
    }
}
