// The engine's part, standing in for Unity: builds as plain code what the scenes CarSelection and Level
// would hold (no art: named, empty objects), calls the scripts as the engine does (Awake, Start, Update,
// OnCollisionEnter, a button's handler by its method name) and prints what the screen would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Engine
{
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();
    static readonly string[] prefs = "Total Car1 Car2 Car3 Car4 rate carno level MusicOff MusicOn ads".Split(' ')
        .Concat(Enumerable.Range(1, 24).Select(i => "lvl" + i)).ToArray();
    static readonly string[] buttons = "Next Back BuyFunction rateUSs Select settingsM homeM backCarSelection Pause Resume Restart OnMainMenu Change".Split(' ');

    public static void Main()
    {
        Console.WriteLine("Type an action a line: a button (" + string.Join(", ", buttons) + "), drive X Y Z, crash, level N.");
        Application.LoadLevel("CarSelection");
        string action = null;
        do
        {
            Dictionary<string, int> before = prefs.ToDictionary(k => k, PlayerPrefs.GetInt);
            if (action != null && action.Trim() != "" && !Act(action))
            {
                Console.WriteLine("no such action on this screen: " + action);
            }
            Frame();
            Show(before);
        }
        while ((action = Console.ReadLine()) != null);
    }

    // one action of the player's; false when it is none in this scene
    public static bool Act(string action)
    {
        string[] words = action.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        float x, y, z;
        int level;
        if (words.Length == 4 && words[0] == "drive" && car != null
            && float.TryParse(words[1], out x) && float.TryParse(words[2], out y) && float.TryParse(words[3], out z))
        {
            car.transform.position = new Vector3(x, y, z);
            return true;
        }
        if (action == "crash" && car != null)
        {
            return car.SendMessage("OnCollisionEnter");
        }
        // the level-selection screen, which is not part of this code
        if (words.Length == 2 && words[0] == "level" && int.TryParse(words[1], out level))
        {
            PlayerPrefs.SetInt("level", level);
            Application.LoadLevel("Level");
            return true;
        }
        // a button is named after its handler, and a hidden one can't be clicked
        if (!buttons.Contains(action) || GameObject.scene.Exists(o => o.name == action && !o.activeSelf))
        {
            return false;
        }
        bool received = false;
        foreach (GameObject o in GameObject.scene.ToArray())
        {
            received |= o.SendMessage(action);
        }
        return received;
    }

    // one frame: a scene asked for is built and woken; Start runs first on what has not started, then Update
    public static void Frame()
    {
        if (GameObject.scene.Count == 0)
        {
            Build(Application.loadedLevelName);
        }
        for (int i = 0; i < GameObject.scene.Count; i++)
        {
            if (GameObject.scene[i].activeSelf && started.Add(GameObject.scene[i]))
            {
                GameObject.scene[i].SendMessage("Start");
            }
        }
        foreach (GameObject o in GameObject.scene.ToArray())
        {
            if (o.activeSelf)
            {
                o.SendMessage("Update");
            }
        }
    }

    static void Build(string scene)
    {
        if (scene == "CarSelection")
        {
            CarSelection s = Make("CarSelection").AddComponent<CarSelection>();
            s.cars = Make("Car", 5);
            GameObject[] panels = Make("carPro", 5);
            s.carPro1 = panels[0];
            s.carPro2 = panels[1];
            s.carPro3 = panels[2];
            s.carPro4 = panels[3];
            s.carPro5 = panels[4];
            s.settings = Make("settings", false);
            s.home = Make("home");
            s.selectBtn = Make("Select");
            s.buyBtn = Make("BuyFunction", false);
            s.rateUsBtn = Make("rateUSs", false);
            s.coins1 = Make("coins1").AddComponent<Text>();
            s.coins2 = Make("coins2").AddComponent<Text>();
            s.BuyCoins = Make("BuyCoins").AddComponent<Text>();
        }
        if (scene == "Level")
        {
            GameObject canvas = Make("RCCCanvas");
            Make("FailPanel", false).transform.SetParent(canvas.transform);
            Text coins = Make("coins").AddComponent<Text>();
            GameManager manager = Make("GameManager").AddComponent<GameManager>();
            manager.pausePanel = Make("PausePanel", false);
            manager.coins = coins;

            GameComplete complete = Make("GameComplete").AddComponent<GameComplete>();
            complete.cars = Make("Car", 5);
            foreach (GameObject car in complete.cars)
            {
                car.tag = "Player";
                car.AddComponent<Rigidbody>();
                car.AddComponent<Collisionn>();
                GameObject.scene.Remove(car);
            }
            complete.carPos = Make("carPos");
            complete.carPos.transform.position = new Vector3(0, 0, 2);
            complete.FinishPanel = Make("FinishPanel", false);

            GameObject cam = Make("Camera");
            cam.transform.position = new Vector3(0, 3, -6);
            CameraSwap swap = Make("CameraSwap").AddComponent<CameraSwap>();
            swap.cameras = new[] { cam.AddComponent<Camera>(), Make("TopCamera").AddComponent<Camera>(), Make("SideCamera").AddComponent<Camera>() };
            cam.AddComponent<RCCCarCamera>();
            cam.AddComponent<RCCCamManager>();

            DistanceScript d = Make("DistanceScript").AddComponent<DistanceScript>();
            d.cubes = Make("Target", 3);
            d.cubes[0].transform.position = new Vector3(0, 0, 10);
            d.cubes[1].transform.position = new Vector3(8, 0, 20);
            d.cubes[2].transform.position = new Vector3(-6, 0, 30);
            d.y = new Material { name = "yellow" };
            d.w = new Material { name = "white" };
            d.g = new Material { name = "green" };
            d.stops = Make("Stop", 3);
            foreach (GameObject stop in d.stops)
            {
                stop.AddComponent<Renderer>().material = d.w;
            }
            d.circles = Make("Circle", 3);
            d.circlesG = Make("CircleG", 3);
            d.circlesY = Make("CircleY", 3);
            d.objectss = Make("Arrow", 2);
            d.coins = 1000;
            d.Totalcoins = coins;
            d.Cam = cam;
            d.FinishPanel = complete.FinishPanel;
            // set in the inspector to a car prefab; DistanceScript.Update then finds the spawned car
            d.object3 = d.playerCar = complete.cars[0];
        }
        foreach (GameObject o in GameObject.scene.ToArray())
        {
            o.SendMessage("Awake");
        }
    }

    static GameObject Make(string name, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static GameObject[] Make(string name, int count)
    {
        return Enumerable.Range(1, count).Select(i => Make(name + i)).ToArray();
    }

    static void Show(Dictionary<string, int> before)
    {
        List<GameObject> shown = GameObject.scene.FindAll(o => o.activeSelf);
        Console.WriteLine("[" + Application.loadedLevelName + "] " + (shown.Count == 0 ? "(this scene is not part of this code)"
            : string.Join(" ", shown.Select(o => o.name))));
        foreach (GameObject o in shown.Where(o => o.GetComponent<Text>() != null))
        {
            Console.WriteLine("  " + o.name + ": \"" + o.GetComponent<Text>().text + "\"");
        }
        GameObject distance = GameObject.Find("DistanceScript");
        if (distance != null)
        {
            DistanceScript d = distance.GetComponent<DistanceScript>();
            GameObject car = GameObject.FindGameObjectWithTag("Player");
            if (d.index < d.cubes.Length)
            {
                Console.WriteLine("  target " + (d.index + 1) + " of " + d.cubes.Length + " at " + d.cubes[d.index].transform.position);
            }
            Console.WriteLine("  stops: " + string.Join(" ", d.stops.Select(s => s.GetComponent<Renderer>().material.name))
                + "; car at " + car.transform.position + (car.GetComponent<Rigidbody>().isKinematic ? ", frozen" : "")
                + "; camera at " + d.Cam.transform.position + (d.Cam.GetComponent<RCCCarCamera>().enabled ? ", RCC on" : ", RCC off"));
        }
        Console.WriteLine("  time " + Time.timeScale + ", audio " + (AudioListener.pause ? "paused" : "on")
            + string.Concat(prefs.Where(k => PlayerPrefs.GetInt(k) != before[k]).Select(k => "; " + k + " = " + PlayerPrefs.GetInt(k))));
    }
}
