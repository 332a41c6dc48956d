/*
 * Handles the in-level pause menu and scene exits. Start clears the "levelAd" banner, restores the
 * time scale, prepares four interstitial SDKs and shows the bottom "game" banner. Pause shows at
 * most one interstitial, opens the pause panel with the "pause1" banner and freezes time, and
 * Resume reverses this. Restart, Next and OnMainMenu remove "pause1" before loading another scene.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour {

    public GameObject pausePanel;
    public Text coins;
    public static bool MainClicked;
    bool canShowAd;
	// Use this for initialization
	void Start () 
    {
		Admob.Instance().removeNativeBanner("levelAd");

        

        MainClicked = false;
       
        Time.timeScale = 1f;
        canShowAd = true;
        


        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
         AppLovin.InitializeSdk();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.PreloadInterstitial();
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        Admob.Instance().showNativeBannerRelative(new AdSize(300, 80), AdPosition.BOTTOM_CENTER, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "game");

    }
	
	// Update is called once per frame
	void Update () 
    {
	}



    public void Pause()
    {
        // Audio is paused unconditionally; Resume restores it from the saved music settings.
        AudioListener.pause = true;
       
        Admob.Instance().removeNativeBanner("game");
        // The order here is Unity Ads, then AppLovin, then Heyzap, with StartApp as the fallback.
        // canShowAd blocks another ad until Resume resets it.
        if (canShowAd && PlayerPrefs.GetInt("ads") != 1)
        {
       if (Advertisement.IsReady())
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
    else if (Heyzap.HZInterstitialAd.IsAvailable()) 
    {
        Heyzap.HZInterstitialAd.Show();
        Heyzap.HZInterstitialAd.Fetch();
        
        canShowAd = false;
    }
    else
    {
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
        canShowAd = false;
    }
        }
    
       pausePanel.SetActive(true);
       Admob.Instance().showNativeBannerRelative(new AdSize(550, 80), AdPosition.TOP_CENTER, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "pause1");
       
        Time.timeScale = 0f;
       
       
    }

    public void Resume()
    {
         // If neither flag is 1, audio stays paused from Pause.
         if (PlayerPrefs.GetInt("MusicOff") == 1)
        {
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("MusicOn") == 1)
        {
            AudioListener.pause = false;
        }
        canShowAd = true;
        Admob.Instance().removeNativeBanner("pause1");
        pausePanel.SetActive(false);
        Time.timeScale = 1f;

 
    }

    public void Restart()
    {
        Admob.Instance().removeNativeBanner("pause1");
        // The static flag survives the scene reload, so it is cleared before the reload to keep
        // DistanceScript from hiding objects in the new run.
        Collisionn.collision = false;
        // Reloads the current scene. DistanceScript.Start and this class's Start restore the time
        // scale that Pause set to 0.
        Application.LoadLevel(Application.loadedLevel);
        
    }

    public void Next()
    {
        Admob.Instance().removeNativeBanner("pause1");
     

        Application.LoadLevel("LevelSelection");
    }

    public void OnMainMenu()
    {
        Admob.Instance().removeNativeBanner("pause1");
        // Static, so it stays true in the loaded scene until this class's Start runs again and
        // resets it.
        MainClicked = true;
        Application.LoadLevel("CarSelection");
        
    }
}
