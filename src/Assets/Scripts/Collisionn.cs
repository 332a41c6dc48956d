/*
 * Ends the run when the object this is attached to collides with anything. It raises the static
 * collision flag (read by DistanceScript, cleared by GameManager.Restart), shows the fail panel,
 * swaps the native banner and freezes the game. Start readies four interstitial SDKs, so that one
 * ad can be tried on the first collision unless PlayerPrefs "ads" is 1.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;

public class Collisionn : MonoBehaviour {
    public GameObject FailPanel;
    public static bool collision;
    bool canShowAd;
	// Use this for initialization
	void Start () {
        collision = false;
        canShowAd = true;
        // Looked up by path under RCCCanvas at start, which replaces any value set in the
        // Inspector.
        FailPanel = GameObject.Find("RCCCanvas").transform.FindChild("FailPanel").gameObject;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.InitializeSdk();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.PreloadInterstitial();
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The parameterless form ignores what was hit, so every new contact counts as a crash.
    /// </summary>
    void OnCollisionEnter()
    {

        // canShowAd is never set back to true in this class, so there is at most one interstitial
        // per scene load. Heyzap is tried first, then Unity Ads, then AppLovin. StartApp is the
        // fallback and is called without a readiness check.
        if (canShowAd && PlayerPrefs.GetInt("ads") != 1)
        {
            if (Heyzap.HZInterstitialAd.IsAvailable()) 
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
                canShowAd = false;
            }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
            canShowAd = false;
            
        }
        else if (AppLovin.IsPreloadedInterstitialVideo()) 
        {
            AppLovin.ShowInterstitial();
             AppLovin.PreloadInterstitial();
            canShowAd = false;
        }
        else
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
                canShowAd = false;
        }

        }

        

        collision = true;
        // Swaps the in-game "game" banner for "pause1", which GameManager's Resume, Restart, Next
        // and OnMainMenu remove.
        Admob.Instance().removeNativeBanner("game");
        Admob.Instance().showNativeBannerRelative(new AdSize(550, 80), AdPosition.TOP_CENTER, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "pause1");
        FailPanel.SetActive(true);
        AudioListener.pause = true;
        // A time scale of 0 stops physics and time-based updates. DistanceScript.Start and
        // GameManager.Resume set it back to 1.
        Time.timeScale = 0f;
    }
}
