/*
 * Spawns the car the player picked and records finished levels. Awake reads "carno", saved by
 * CarSelection.Select, and Start instantiates that prefab at carPos. Update watches the static
 * complete flag raised by DistanceScript.finishLevel. When it is set, Update saves "lvlN" = 1 for
 * the level number held in PlayerPrefs "level", then clears the flag so the write happens once per
 * finish.
 */
using UnityEngine;
using admob;


public class GameComplete : MonoBehaviour {
    public static bool complete;
    public GameObject[] cars;
	public GameObject carPos;
    int index;
    public static bool end;
    public static int currentIndex;

    public GameObject FinishPanel;
    void Awake()
    {
        // Read in Awake so the index is ready before Start runs. A missing key gives 0, the first
        // car.
        index = PlayerPrefs.GetInt("carno");
        
    }
	// Use this for initialization
    void Start()
    {


        // The spawned instance is not stored here; DistanceScript finds the player by the Player
        // tag each frame.
        Instantiate(cars[index], carPos.transform.position, carPos.transform.rotation);
              
              // complete is static and survives scene loads, so it is cleared here so that a
              // finish from the previous scene is not recorded again.
              complete = false;
        }
 
    
    
    // Update is called once per frame
    void Update()
    {
        end = true;
        if (complete)
        {
            // Only one key matches: with "level" at 7, just "lvl7" is set. A value outside 1–24
            // writes nothing, but complete is still cleared below.
            if (PlayerPrefs.GetInt("level") == 1)
            {
                PlayerPrefs.SetInt("lvl1", 1);

            }
            if (PlayerPrefs.GetInt("level") == 2)
            {
                PlayerPrefs.SetInt("lvl2", 1);

            }
            if (PlayerPrefs.GetInt("level") == 3)
            {
                PlayerPrefs.SetInt("lvl3", 1);

            }
            if (PlayerPrefs.GetInt("level") == 4)
            {
                PlayerPrefs.SetInt("lvl4", 1);

            }

            if (PlayerPrefs.GetInt("level") == 5)
            {
                // Reaching level 5 also sets "rate", which makes CarSelection offer the rating
                // option for car 2.
                PlayerPrefs.SetInt("rate", 1);
                PlayerPrefs.SetInt("lvl5", 1);
               
            }
            if (PlayerPrefs.GetInt("level") == 6)
            {
                PlayerPrefs.SetInt("lvl6", 1);

            }
            if (PlayerPrefs.GetInt("level") == 7)
            {
                PlayerPrefs.SetInt("lvl7", 1);

            }
            if (PlayerPrefs.GetInt("level") == 8)
            {
                PlayerPrefs.SetInt("lvl8", 1);

            }
            if (PlayerPrefs.GetInt("level") == 9)
            {
                PlayerPrefs.SetInt("lvl9", 1);

            }
            if (PlayerPrefs.GetInt("level") == 10)
            {
                PlayerPrefs.SetInt("lvl10", 1);

            }
            if (PlayerPrefs.GetInt("level") == 11)
            {
                PlayerPrefs.SetInt("lvl11", 1);

            }
            if (PlayerPrefs.GetInt("level") == 12)
            {
                PlayerPrefs.SetInt("lvl12", 1);

            }
            if (PlayerPrefs.GetInt("level") == 13)
            {
                PlayerPrefs.SetInt("lvl13", 1);

            }
            if (PlayerPrefs.GetInt("level") == 14)
            {
                PlayerPrefs.SetInt("lvl14", 1);

            }

            if (PlayerPrefs.GetInt("level") == 15)
            {
                PlayerPrefs.SetInt("lvl15", 1);

            }
            if (PlayerPrefs.GetInt("level") == 16)
            {
                PlayerPrefs.SetInt("lvl16", 1);

            }
            if (PlayerPrefs.GetInt("level") == 17)
            {
                PlayerPrefs.SetInt("lvl17", 1);

            }
            if (PlayerPrefs.GetInt("level") == 18)
            {
                PlayerPrefs.SetInt("lvl18", 1);

            }
            if (PlayerPrefs.GetInt("level") == 19)
            {
                PlayerPrefs.SetInt("lvl19", 1);

            }
            if (PlayerPrefs.GetInt("level") == 20)
            {
                PlayerPrefs.SetInt("lvl20", 1);

            }
            if (PlayerPrefs.GetInt("level") == 21)
            {
                PlayerPrefs.SetInt("lvl21", 1);

            }
            if (PlayerPrefs.GetInt("level") == 22)
            {
                PlayerPrefs.SetInt("lvl22", 1);

            }
            if (PlayerPrefs.GetInt("level") == 23)
            {
                PlayerPrefs.SetInt("lvl23", 1);

            }
            if (PlayerPrefs.GetInt("level") == 24)
            {
                PlayerPrefs.SetInt("lvl24", 1);

            }

            complete = false;
        }

	}
}
