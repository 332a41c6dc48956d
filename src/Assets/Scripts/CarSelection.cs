/*
 * Runs the car selection screen. It shows one model from cars and one info panel (carPro1–carPro5)
 * at a time, and picks between the Select, Buy and Rate buttons using the PlayerPrefs unlock flags
 * Car1 to Car4. Next and Back move currentIndex and raise nextPressed, so the next Update rebuilds
 * the layout. BuyFunction spends coins from the saved "Total" and writes the unlock flag. Select
 * saves the chosen index as "carno", which GameComplete reads when the game scene loads, and then
 * loads LevelSelection.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;


public class CarSelection : MonoBehaviour {

    public GameObject[] cars ;
    /// <summary>
    /// Set by Next and Back, then cleared at the end of the next Update, so the locked-car layout
    /// is rebuilt once per navigation rather than every frame.
    /// </summary>
    bool nextPressed;
    /// <summary>
    /// Doubles as the PlayerPrefs key suffix: index 1 reads Car1, index 4 reads Car4. Index 0 has
    /// no key, and every branch treats it as available.
    /// </summary>
    public int currentIndex;
	public GameObject carPanel;
    /// <summary>
    /// carProN pairs with cars[N-1], and each branch below shows exactly one of them.
    /// </summary>
    public GameObject  carPro1,carPro2,carPro3,carPro4,carPro5;
    public GameObject settings, home;
    public GameObject selectBtn;
    public Text coins1, coins2, BuyCoins;
	public GameObject buyBtn, rateUsBtn;
	/// <summary>
	/// In-memory copy of PlayerPrefs "Total". BuyFunction updates both the copy and the saved
	/// value.
	/// </summary>
	public int TotalCoins;

// Use this for initialization
    void Start()
    {


        // If both flags are 1, MusicOn wins because it is checked last. If neither is set, the
        // current pause state is left unchanged.
        if (PlayerPrefs.GetInt("MusicOff") == 1)
        {
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("MusicOn") == 1)
        {
            AudioListener.pause = false;
        }


		 // A key that was never saved reads as 0, so a first run shows 0 coins.
		 TotalCoins = PlayerPrefs.GetInt("Total");
       
        coins1.text = TotalCoins.ToString();
        coins2.text = TotalCoins.ToString();
		carPro1.SetActive (true);
		carPro2.SetActive (false);
		carPro3.SetActive (false);
        carPro4.SetActive(false);
        carPro5.SetActive(false);
        nextPressed = false;
       currentIndex = 0;
       
            foreach (GameObject c in cars)
            {
                c.SetActive(false);
            }
            cars[currentIndex].SetActive(true);


            // The banner is tagged "car" so that Select and backCarSelection can remove it by that
            // tag before leaving the scene.
            Admob.Instance().showNativeBannerRelative(new AdSize(300, 80), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "car");
	}

   

// Update is called once per frame
	void Update () {

      
        // Each branch for indexes 1–4 applies only while that car's flag is not 1, and shows its
        // price and the Buy button in place of Select.
        if (nextPressed)
        {
            foreach (GameObject c in cars)
            {
                c.SetActive(false);
            }
            cars[currentIndex].SetActive(true);

			if (currentIndex == 0) {
				BuyCoins.text = string.Empty;
				carPro1.SetActive (true);
				carPro2.SetActive (false);
				carPro3.SetActive (false);
				carPro4.SetActive(false);
                carPro5.SetActive(false);
                selectBtn.SetActive(true);
                buyBtn.SetActive(false);
                rateUsBtn.SetActive(false);
			}
			if (currentIndex == 1 && PlayerPrefs.GetInt("Car1")!=1) {
				BuyCoins.text = "Need 2,500 coins to unlock";
				carPro1.SetActive (false);
				carPro2.SetActive (true);
				carPro3.SetActive (false);
                carPro4.SetActive(false);
                carPro5.SetActive(false);
                buyBtn.SetActive(true);
				selectBtn.SetActive (false);
                rateUsBtn.SetActive(false);
			}
			if (currentIndex == 2 && PlayerPrefs.GetInt("Car2")!=1) {
               
                // "rate" is set to 1 by GameComplete when level 5 is finished. From then on, car 2
                // also offers the Rate button next to Buy.
                if (PlayerPrefs.GetInt("rate") == 1)
                {
                    BuyCoins.text = "6,000 Coins OR Rate us 5 stars to unlock";
                    buyBtn.SetActive(true);
                    selectBtn.SetActive(false);
                    rateUsBtn.SetActive(true);
                }
                if (PlayerPrefs.GetInt("rate") != 1)
                {
                     BuyCoins.text = "Need 6,000 coins to unlock";
                    buyBtn.SetActive(true);
                    selectBtn.SetActive(false);
                    rateUsBtn.SetActive(false);
                }
                
				carPro1.SetActive (false);
				carPro2.SetActive (false);
				carPro3.SetActive (true);
                carPro4.SetActive(false);
                carPro5.SetActive(false);
               
			}
			if (currentIndex == 3 && PlayerPrefs.GetInt("Car3")!=1) {
				BuyCoins.text = "Need 12,000 coins to unlock";
				carPro1.SetActive (false);
				carPro2.SetActive (false);
				carPro3.SetActive (false);
                carPro4.SetActive(true);
                carPro5.SetActive(false);
                buyBtn.SetActive(true);
				selectBtn.SetActive (false);
                rateUsBtn.SetActive(false);
			}
			if (currentIndex == 4 && PlayerPrefs.GetInt("Car4")!=1) {
				BuyCoins.text = "Need 20,000 coins to unlock";
				carPro1.SetActive (false);
				carPro2.SetActive (false);
				carPro3.SetActive (false);
                carPro4.SetActive(false);
                carPro5.SetActive(true);
                buyBtn.SetActive(true);
				selectBtn.SetActive (false);
                rateUsBtn.SetActive(false);
			}
		
		}
		// These unlocked-car checks run every frame, outside the nextPressed block. A purchase
		// from BuyFunction or the flag set by rateUSs therefore swaps Buy for Select on the next
		// frame without any navigation.
		if (currentIndex == 1 && PlayerPrefs.GetInt("Car1")==1) {
			selectBtn.SetActive (true);
			buyBtn.SetActive (false);
			BuyCoins.text = string.Empty;
			carPro1.SetActive (false);
			carPro2.SetActive (true);
			carPro3.SetActive (false);
            carPro4.SetActive(false);
            carPro5.SetActive(false);
            rateUsBtn.SetActive(false);
		}
		if (currentIndex == 2 && PlayerPrefs.GetInt("Car2")==1) {
			selectBtn.SetActive (true);
			buyBtn.SetActive (false);
            rateUsBtn.SetActive(false);
			BuyCoins.text = string.Empty;
			carPro1.SetActive (false);
			carPro2.SetActive (false);
			carPro3.SetActive (true);
            carPro4.SetActive(false);
            carPro5.SetActive(false);
		}
		if (currentIndex == 3 && PlayerPrefs.GetInt("Car3")==1) {
			selectBtn.SetActive (true);
			buyBtn.SetActive (false);
			BuyCoins.text = string.Empty;
			carPro1.SetActive (false);
			carPro2.SetActive (false);
			carPro3.SetActive (false);
            carPro4.SetActive(true);
            carPro5.SetActive(false);
            rateUsBtn.SetActive(false);
		}
		if (currentIndex == 4 && PlayerPrefs.GetInt("Car4")==1) {
			selectBtn.SetActive (true);
			buyBtn.SetActive (false);
			BuyCoins.text = string.Empty;
			carPro1.SetActive (false);
			carPro2.SetActive (false);
			carPro3.SetActive (false);
            carPro4.SetActive(false);
            carPro5.SetActive(true);
            rateUsBtn.SetActive(false);
		}
		
        nextPressed = false;
		}

    public void rateUSs()
    {
        // The flag is written before the store page opens, so Update shows Select for car 2 on the
        // next frame.
        PlayerPrefs.SetInt("Car2",1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
    }


    public void Next()
    {
		// Wraps past the last car: with five cars, index 4 goes back to 0.
		if (currentIndex < cars.Length-1)
        {
            currentIndex++;
        }
        else
        {
            currentIndex = 0;
        }
        nextPressed= true;
    }
    public void Back()
    {
		if (currentIndex > 0)
        {
            currentIndex--;
        }
        else
        {
			// Wraps from 0 to index 4, which is the last car when five are assigned.
			currentIndex = 4;
        }
        nextPressed = true;
    }
    public void Select()
    {

        
		Admob.Instance().removeNativeBanner("car");
        foreach (GameObject c in cars)
        {
          c.SetActive(false);
        }
        // GameComplete.Awake reads "carno" to choose which car prefab to spawn in the level.
        PlayerPrefs.SetInt("carno", currentIndex);

         Application.LoadLevel("LevelSelection");
    
    }

    public void settingsM()
    {
        settings.SetActive(true);

        home.SetActive(false);
        // Cars stay hidden while settings are open, and homeM shows the current one again.
        foreach (GameObject c in cars)
        {
            c.SetActive(false);
        }
    }

    public void homeM()
    {
        settings.SetActive(false);

        home.SetActive(true);
        foreach (GameObject c in cars)
        {
            c.SetActive(false);
        }
        cars[currentIndex].SetActive(true);
    }
    public void backCarSelection()
    {
		Admob.Instance().removeNativeBanner("car");
        Application.LoadLevel("Start");
    }

	public void BuyFunction()
	{
		// Only the branch matching currentIndex can run. If coins fall short, nothing changes.
		// With 7,000 coins at index 2, the total drops to 1,000, both labels and "Total" update,
		// Car2 is set, and Update shows Select on the next frame.
		if (currentIndex == 1 && TotalCoins >= 2500) 
		{
			TotalCoins = TotalCoins - 2500;
			coins1.text = TotalCoins.ToString();
            coins2.text = TotalCoins.ToString();
			PlayerPrefs.SetInt("Total",TotalCoins);
			PlayerPrefs.SetInt("Car1",1);
		}
		if (currentIndex == 2 && TotalCoins >= 6000) 
		{
			TotalCoins = TotalCoins - 6000;
			coins1.text = TotalCoins.ToString();
            coins2.text = TotalCoins.ToString();
			PlayerPrefs.SetInt("Total",TotalCoins);
			PlayerPrefs.SetInt("Car2",1);
		}
		if (currentIndex == 3 && TotalCoins >= 12000) 
		{
			TotalCoins = TotalCoins - 12000;
			coins1.text = TotalCoins.ToString();
            coins2.text = TotalCoins.ToString();
			PlayerPrefs.SetInt("Total",TotalCoins);
			PlayerPrefs.SetInt("Car3",1);
		}
		if (currentIndex == 4 && TotalCoins >= 20000) 
		{
			TotalCoins = TotalCoins - 20000;
			coins1.text = TotalCoins.ToString();
            coins2.text = TotalCoins.ToString();
			PlayerPrefs.SetInt("Total",TotalCoins);
			PlayerPrefs.SetInt("Car4",1);
		}

	}


}
