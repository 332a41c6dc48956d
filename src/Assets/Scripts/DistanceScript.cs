/*
 * Leads the car through an ordered list of stops. cubes[i] is the target point, stops[i] is a
 * marker whose material shows progress, and circles, circlesG and circlesY are indicator objects.
 * Each frame it measures the distance from the Player-tagged object to the current cube; within
 * 0.6 units the stop turns green and index advances. After the last stop, finishLevel freezes the
 * car, raises GameComplete.complete, shows an ad and the finish panel, and sets the static endCam
 * flag that CameraSwap and Update use to take over the camera.
 */
using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DistanceScript : MonoBehaviour {

	public GameObject object3;
    public GameObject FinishPanel;
	public GameObject Cam;
    public GameObject playerCar;
    /// <summary>
    /// Marker materials: w is applied to the current stop each frame before the distance check,
    /// then g on arrival or y while approaching.
    /// </summary>
    public Material y, w, g;
	public float distance1 ;
	public GameObject[] circles;
	public GameObject[] circlesG;
	public GameObject[] circlesY;
	public GameObject[] stops;
	public GameObject[] cubes;
	public int points;
    public GameObject[] objectss;
    /// <summary>
    /// Added to the saved "Total" in Start.
    /// </summary>
    public int coins;
    public int Total;
    public Text Totalcoins;
    /// <summary>
    /// Current stop. stops, circlesG and circlesY are indexed alongside cubes, so each needs at
    /// least cubes.Length entries.
    /// </summary>
    public int index;
    public static bool endCam;
    bool canShowAd;
	// Use this for initialization
	void Start () {

        endCam = false;
        canShowAd = true;
        if (PlayerPrefs.GetInt("MusicOff") == 1)
        {
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("MusicOn") == 1)
        {
            AudioListener.pause = false;
        }
      
        // Runs on every scene start, before any stop is reached: a Total of 3,000 with coins at
        // 200 becomes 3,200 on load.
        PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("Total") + coins);
      
      
        // Time.timeScale is global and survives scene loads, so a previous crash or pause would
        // otherwise leave this scene frozen.
        Time.timeScale = 1f;
		foreach (GameObject c in circles) {
			c.SetActive(true);

		}
		foreach (GameObject c in circlesG) {
			c.SetActive(false);

		}
		foreach (GameObject c in circlesY) {
			c.SetActive(false);
			
		}
        // Turns back on the RCC camera scripts that Update disables once endCam is set.
        Cam.GetComponent<RCCCarCamera>().enabled = true;
        Cam.GetComponent<RCCCamManager>().enabled = true;
        object3.GetComponent<Rigidbody>().isKinematic = false;
        index = 0;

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
        // The static flag stays true after a crash, so objectss is hidden again every frame.
        if (Collisionn.collision)
        {
            foreach (GameObject c in objectss)
            {
                c.SetActive(false);
            }
        }

        // Stops the RCC scripts from driving the camera. Each frame it then aims the camera at the
        // car and slides it right by one unit per second, so it drifts sideways while staying
        // pointed at the car.
        if (endCam)
        {

            Cam.GetComponent<RCCCarCamera>().enabled = false;
           Cam.GetComponent<RCCCamManager>().enabled = false;
            Cam.transform.LookAt(playerCar.transform);
            Cam.transform.Translate(Vector3.right * Time.deltaTime);
        }
        // Once every stop is done, the rest of Update returns early, including the coin label
        // refresh.
        if (index >= cubes.Length) return;
        
       
        stops[index].GetComponent<Renderer>().material = w;
		// Looked up by tag each frame, so a car spawned at runtime by GameComplete is found. Both
		// fields end up pointing at the same object.
		playerCar = GameObject.FindGameObjectWithTag ("Player");
		object3 = GameObject.FindGameObjectWithTag ("Player");

 
        distance1 = Vector3.Distance(cubes[index].transform.position, object3.transform.position);
		
        // At 0.5 units from cubes[0], stop 0 turns green, index becomes 1, and stops[index-1]
        // refers back to stop 0. The coroutine runs separately, and Update does not wait for it.
        if (distance1 < 0.6f)
        {
            stops[index].GetComponent<Renderer>().material = g;
            circlesG[index].SetActive(true);
                index++; 
                StartCoroutine (waitAtStop ()); 
            stops[index-1].GetComponent<Renderer>().material = g;
        }
        else
        {
            stops[index].GetComponent<Renderer>().material = y;
            circlesY[index].SetActive(true);

            // Keeps the green circle of the previous stop visible while heading to the next one.
            if (index > 0)
            {
                circlesG[index - 1].SetActive(true);
            }
        }
        // Checked right after the increment, so finishLevel starts in the same frame as the last
        // arrival. Later frames return at the earlier check, so it starts only once.
        if (index >= cubes.Length)
        {
            StartCoroutine(finishLevel());
            foreach (GameObject c in objectss)
            {
                c.SetActive(false);
            }
            foreach (GameObject c in circles)
            {
                c.SetActive(false);
            }
            foreach (GameObject c in circlesG)
            {
                c.SetActive(false);
            }


            foreach (GameObject c in circlesY)
            {
                c.SetActive(false);
            }
        }
   
       Totalcoins.text = PlayerPrefs.GetInt("Total").ToString();
      
	}

    public IEnumerator waitAtStop()
    {

       
           
        yield return new WaitForSeconds(3);
       
        
      
        yield return null;
    }


    public IEnumerator finishLevel()
    {
        // Making the car kinematic stops physics from moving it during the one-second wait.
        playerCar.GetComponent<Rigidbody>().isKinematic = true;

        yield return new WaitForSeconds(1);

        // GameComplete.Update sees this on its next frame and records the level as done.
        GameComplete.complete = true;
        

        // The order here is Unity Ads, then Heyzap, then AppLovin, with StartApp as the fallback,
        // and at most one ad per scene.
        if (canShowAd && PlayerPrefs.GetInt("ads") != 1)
        {
            Admob.Instance().showNativeBannerRelative(new AdSize(550, 80), AdPosition.TOP_CENTER, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "game");
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                canShowAd = false;

            }
            else if (Heyzap.HZInterstitialAd.IsAvailable()) 
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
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
        FinishPanel.SetActive(true);
        Admob.Instance().removeNativeBanner("game");

       // Lets CameraSwap switch to the first camera and lets Update take over the camera motion.
       endCam = true;

       AudioListener.pause = true;
       

       yield return null;
    }
}
