// The game's jobs, one test each, then the rules they rest on: run through the scripts
// as the example joins them, on the example's scenes.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    readonly StringWriter output = new StringWriter();

    // the scripts share static state, and each test starts from a fresh one
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        Console.SetOut(output);
    }

    static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    static void Do(string action)
    {
        Assert.True(Engine.Act(action), action);
        Engine.Frame();
    }

    static T Script<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    // GameObject.Find finds active objects only
    static bool On(params string[] names)
    {
        return names.All(n => GameObject.Find(n) != null);
    }

    static bool AnyOn(params string[] names)
    {
        return names.Any(n => GameObject.Find(n) != null);
    }

    int Shown(string text)
    {
        return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
    }

    static void DriveTo(GameObject target, float offset)
    {
        Vector3 p = target.transform.position;
        Do("drive " + p.x + " " + p.y + " " + (p.z + offset));
    }

    static DistanceScript FinishLevel(int level)
    {
        Do("level " + level);
        DistanceScript d = Script<DistanceScript>("DistanceScript");
        foreach (GameObject cube in d.cubes)
        {
            DriveTo(cube, 0);
        }
        Engine.Frame();
        return d;
    }

    static string Stop(DistanceScript d, int i)
    {
        return d.stops[i].GetComponent<Renderer>().material.name;
    }

    [Fact]
    public void CarSelectionOpens()
    {
        PlayerPrefs.SetInt("Total", 3000);
        PlayerPrefs.SetInt("MusicOff", 1);
        Load("CarSelection");
        Assert.Equal("3000", Script<Text>("coins1").text);
        Assert.Equal("3000", Script<Text>("coins2").text);
        Assert.True(On("Car1", "carPro1"));
        Assert.False(AnyOn("Car2", "Car3", "Car4", "Car5", "carPro2", "carPro3", "carPro4", "carPro5"));
        Assert.True(AudioListener.pause);
        Assert.Equal(1, Shown("banner 'car' shown"));
    }

    [Fact]
    public void BrowseCars()
    {
        Load("CarSelection");
        Do("Next");
        Assert.True(On("Car2", "carPro2", "BuyFunction"));
        Assert.False(AnyOn("Car1", "Select"));
        Assert.Equal("Need 2,500 coins to unlock", Script<Text>("BuyCoins").text);
        Do("Back");
        Assert.True(On("Car1", "carPro1", "Select"));
        Assert.False(AnyOn("BuyFunction"));
    }

    [Fact]
    public void BrowsingWrapsBothWays()
    {
        Load("CarSelection");
        Do("Back");
        Assert.Equal(4, Script<CarSelection>("CarSelection").currentIndex);
        Assert.True(On("Car5", "carPro5"));
        Assert.Equal("Need 20,000 coins to unlock", Script<Text>("BuyCoins").text);
        Do("Next");
        Assert.Equal(0, Script<CarSelection>("CarSelection").currentIndex);
        Assert.True(On("Car1"));
    }

    [Fact]
    public void LockedCarTwoOffersRateUsOnlyOnceRateIsSet()
    {
        Load("CarSelection");
        Do("Next");
        Do("Next");
        Assert.Equal("Need 6,000 coins to unlock", Script<Text>("BuyCoins").text);
        Assert.False(AnyOn("rateUSs"));
        PlayerPrefs.SetInt("rate", 1);
        Do("Back");
        Do("Next");
        Assert.Equal("6,000 Coins OR Rate us 5 stars to unlock", Script<Text>("BuyCoins").text);
        Assert.True(On("rateUSs", "BuyFunction"));
    }

    [Fact]
    public void BuyACar()
    {
        PlayerPrefs.SetInt("Total", 3000);
        Load("CarSelection");
        Do("Next");
        Do("BuyFunction");
        Assert.Equal(500, PlayerPrefs.GetInt("Total"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
        Assert.Equal("500", Script<Text>("coins1").text);
        Assert.Equal("500", Script<Text>("coins2").text);
        Assert.True(On("Select"));
        Assert.False(AnyOn("BuyFunction"));
    }

    [Fact]
    public void BuyingWithTooFewCoinsChangesNothing()
    {
        PlayerPrefs.SetInt("Total", 2499);
        Load("CarSelection");
        Do("Next");
        Do("BuyFunction");
        Assert.Equal(2499, PlayerPrefs.GetInt("Total"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car1"));
        Assert.Equal("2499", Script<Text>("coins1").text);
        Assert.True(On("BuyFunction"));
        Assert.False(AnyOn("Select"));
    }

    [Fact]
    public void RateToUnlock()
    {
        PlayerPrefs.SetInt("rate", 1);
        Load("CarSelection");
        Do("Next");
        Do("Next");
        Do("rateUSs");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(1, Shown("open URL https://play.google.com/store/apps/details?id=com.example.parkinggame"));
    }

    [Fact]
    public void ChooseACar()
    {
        PlayerPrefs.SetInt("Car1", 1);
        Load("CarSelection");
        Do("Next");
        GameObject[] cars = Script<CarSelection>("CarSelection").cars;
        Do("Select");
        Assert.Equal(1, PlayerPrefs.GetInt("carno"));
        Assert.Equal(1, Shown("banner 'car' removed"));
        Assert.DoesNotContain(cars, c => c.activeSelf);
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsAndHome()
    {
        Load("CarSelection");
        Do("Next");
        Do("settingsM");
        Assert.True(On("settings"));
        Assert.False(AnyOn("home", "Car2"));
        Do("homeM");
        Assert.True(On("home", "Car2"));
        Assert.False(AnyOn("settings"));
    }

    [Fact]
    public void LeaveCarSelection()
    {
        Load("CarSelection");
        Do("backCarSelection");
        Assert.Equal(1, Shown("banner 'car' removed"));
        Assert.Equal("Start", Application.loadedLevelName);
    }

    [Fact]
    public void LevelStartsWithTheChosenCar()
    {
        PlayerPrefs.SetInt("carno", 2);
        PlayerPrefs.SetInt("Total", 500);
        Time.timeScale = 0f;
        Do("level 1");
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("Car3(Clone)", car.name);
        Assert.Equal(Script<Transform>("carPos").position, car.transform.position);
        Assert.Equal(1500, PlayerPrefs.GetInt("Total"));
        Assert.True(On("Circle1", "Circle2", "Circle3"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, Shown("banner 'game' shown"));
    }

    [Fact]
    public void ParkThroughTheTargetsWithinSixTenths()
    {
        Do("level 1");
        DistanceScript d = Script<DistanceScript>("DistanceScript");
        DriveTo(d.cubes[0], 0.7f);
        Assert.Equal(0, d.index);
        Assert.Equal("yellow", Stop(d, 0));
        DriveTo(d.cubes[0], 0.5f);
        Assert.Equal(1, d.index);
        Assert.Equal("green", Stop(d, 0));
        Engine.Frame();
        Assert.Equal("yellow", Stop(d, 1));
        Assert.Equal(PlayerPrefs.GetInt("Total").ToString(), Script<Text>("coins").text);
    }

    [Fact]
    public void FinishALevel()
    {
        DistanceScript d = FinishLevel(3);
        Assert.True(GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl3"));
        Assert.Equal(0, PlayerPrefs.GetInt("rate"));
        Assert.Equal(1, Shown("interstitial shown"));
        Assert.True(On("FinishPanel"));
        Assert.False(d.Cam.GetComponent<RCCCarCamera>().enabled || d.Cam.GetComponent<RCCCamManager>().enabled);
        Vector3 before = d.Cam.transform.position;
        Do("Change");
        Assert.NotEqual(before, d.Cam.transform.position);
        Assert.True(On("Camera"));
        Assert.False(AnyOn("TopCamera"));
    }

    [Fact]
    public void FinishingLevelFiveAlsoSetsRate()
    {
        FinishLevel(5);
        Assert.Equal(1, PlayerPrefs.GetInt("lvl5"));
        Assert.Equal(1, PlayerPrefs.GetInt("rate"));
    }

    [Fact]
    public void Crash()
    {
        Do("level 1");
        Do("crash");
        Assert.Equal(1, Shown("interstitial shown"));
        Assert.True(On("FailPanel"));
        Assert.True(AudioListener.pause);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(AnyOn("Arrow1", "Arrow2"));
    }

    [Fact]
    public void SwitchCamera()
    {
        Do("level 1");
        Assert.True(On("Camera"));
        Assert.False(AnyOn("TopCamera", "SideCamera"));
        Do("Change");
        Assert.True(On("TopCamera"));
        Assert.False(AnyOn("Camera"));
        Do("Change");
        Do("Change");
        Assert.True(On("Camera"));
        Assert.False(AnyOn("SideCamera"));
    }

    [Fact]
    public void PauseAndResume()
    {
        PlayerPrefs.SetInt("MusicOn", 1);
        Do("level 1");
        Do("Pause");
        Assert.True(AudioListener.pause);
        Assert.Equal(1, Shown("banner 'game' removed"));
        Assert.Equal(1, Shown("interstitial shown"));
        Assert.True(On("PausePanel"));
        Assert.Equal(0f, Time.timeScale);
        Do("Resume");
        Assert.False(AudioListener.pause);
        Assert.False(AnyOn("PausePanel"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RepeatedCrashesShowOneInterstitialAndPausesOneUntilResume()
    {
        Do("level 1");
        Do("crash");
        Do("crash");
        Assert.Equal(1, Shown("interstitial shown"));
        Do("Pause");
        Do("Pause");
        Assert.Equal(2, Shown("interstitial shown"));
        Do("Resume");
        Do("Pause");
        Assert.Equal(3, Shown("interstitial shown"));
    }

    [Fact]
    public void NoInterstitialWhenAdsIsOne()
    {
        PlayerPrefs.SetInt("ads", 1);
        FinishLevel(1);
        Do("Pause");
        Do("crash");
        Assert.Equal(0, Shown("interstitial shown"));
    }

    [Fact]
    public void RestartNextAndMainMenu()
    {
        Do("level 2");
        Do("crash");
        Assert.True(Engine.Act("Restart"));
        Assert.False(Collisionn.collision);
        Engine.Frame();
        Assert.Equal(2000, PlayerPrefs.GetInt("Total"));
        Assert.False(AnyOn("FailPanel"));
        Do("Next");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Do("level 2");
        Do("OnMainMenu");
        Assert.True(GameManager.MainClicked);
        Assert.Equal("CarSelection", Application.loadedLevelName);
    }
}
