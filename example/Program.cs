// The Unity player's part, on the engine stand-in: it builds the level-select scene and the game
// scene as the game's scenes hold them, then plays as a player would and prints what is seen.
// Every result comes from the game's own scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using AudienceNetwork;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Entries of each ad log already printed, so each Show prints only what came since the last
    /// one.
    /// </summary>
    static int admobSeen, unityAdsSeen, audienceSeen;

    static void Main()
    {
        // Reset also drops the scene builders, so scenes are registered after it.
        Engine.Reset();
        Engine.AddScene(2, "LevelSelection", BuildLevelSelect);
        Engine.AddScene(4, "GamePlay", BuildGame);

        Application.LoadLevel(2);
        // Engine loads a pending scene only at the end of a Step; the second frame gives the new
        // objects Start and a first Update.
        Frames(2);
        Show("the level select opens");

        UnityEngine.Object.FindObjectOfType<LevelSelector>().Goto_Level_X(1);
        Frames(1);
        Show("level 1 chosen: LevelSelector.lvls = " + LevelSelector.lvls);

        while (Application.loadedLevel != 4) Frames(1);
        // The loop ends right after the frame that loaded the game scene, whose objects have only
        // had Awake and OnEnable; this frame runs their Start and Update.
        Frames(1);
        gameController game = gameController.ins;
        Show("the game scene after the load: level objects on: " + Names(game.lvls.Where(l => l.activeSelf)) + ", car at " + game.player.transform.position);

        game.close_info();
        Frames(1);
        Show("the info panel closed");

        GameObject car = GameObject.FindWithTag("Player");
        GameObject trigger = GameObject.Find("FailTrigger");
        // No physics runs, so the trigger entry is made by hand: the car is put on the trigger,
        // then the trigger's scripts get OnTriggerEnter with the car's Collider.
        car.transform.position = trigger.transform.position;
        trigger.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Frames(1);
        Show("the car drove into the fail trigger");

        // As for the first load: a requested scene loads at the end of the first frame and starts
        // in the second.
        game.restart();
        Frames(2);
        Show("restart: the game scene loaded again, car at " + gameController.ins.player.transform.position);
    }

    /// <summary>
    /// At time scale 1, Frames(2) adds 0.2 to Time.time; at scale 0 Update still runs but no time
    /// passes, so Invoke timers and WaitForSeconds wait.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(0.1f);
    }

    /// <summary>
    /// FindObjectOfType sees only objects active in the hierarchy, so the script of an unloaded
    /// scene gives null and its lines are skipped.
    /// </summary>
    static void Show(string step)
    {
        Console.WriteLine();
        Console.WriteLine("== " + step);
        Console.WriteLine("   scene: " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Time.timeScale);
        gameController game = UnityEngine.Object.FindObjectOfType<gameController>();
        if (game != null) Console.WriteLine("   panels on: " + Names(game.main_.Where(p => p.activeSelf)) + "; info panel " + (game.info.activeSelf ? "on" : "off"));
        LevelSelector select = UnityEngine.Object.FindObjectOfType<LevelSelector>();
        if (select != null)
        {
            // The builder makes ten buttons, all closed, so any count above zero was opened during
            // the run.
            int open = Enumerable.Range(0, select.time_lvsLocks.transform.childCount).Count(i => select.time_lvsLocks.transform.GetChild(i).GetComponent<Button>().interactable);
            Console.WriteLine("   level buttons open: " + open + "; loading sign " + (select.LoadingSign.activeSelf ? "on" : "off"));
        }
        Console.WriteLine("   saved prefs: level " + PlayerPrefs.GetInt("level") + ", score " + PlayerPrefs.GetInt("score"));
        PrintNew("AdMob", MobileAds.Log, ref admobSeen);
        PrintNew("Unity Ads", Advertisement.Log, ref unityAdsSeen);
        PrintNew("Audience Network", AdView.Log, ref audienceSeen);
    }

    /// <summary>
    /// Moves seen to log.Count through ref, so no entry is printed twice.
    /// </summary>
    static void PrintNew(string sdk, List<string> log, ref int seen)
    {
        for (; seen < log.Count; seen++) Console.WriteLine("   ad, " + sdk + ": " + log[seen]);
    }

    static string Names(IEnumerable<GameObject> objects) => string.Join(", ", objects.Select(o => o.name).DefaultIfEmpty("none"));

    /// <summary>
    /// A new object starts active with only its Transform, so SetActive(true) wakes nothing; when
    /// it is inactive, components added later wait to wake until the object is turned on.
    /// </summary>
    static GameObject Make(string name, bool active = true, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        o.SetActive(active);
        return o;
    }

    static void BuildLevelSelect()
    {
        // adInitialize reads its inspector values in Awake, so they are set before the object wakes.
        GameObject ads = Make("Ads", false);
        adInitialize init = ads.AddComponent<adInitialize>();
        init.Test_ads = true;
        init.unityid = "1234567";
        ads.AddComponent<AdViewScene>();
        // Wakes both components, in the order added, with the fields above already set.
        ads.SetActive(true);

        LevelSelector select = Make("LevelSelector").AddComponent<LevelSelector>();
        select.LoadingSign = Make("Loading", false);
        select.time_lvsLocks = Make("Levels");
        for (int i = 0; i < 10; i++)
        {
            GameObject button = Make("Level " + (i + 1), true, select.time_lvsLocks.transform);
            button.AddComponent<Button>().interactable = false;
            Make("Label", true, button.transform).AddComponent<Text>().enabled = false;
        }
        select.Panels = new[] { select.time_lvsLocks };
    }

    static void BuildGame()
    {
        gameController game = Make("GameController").AddComponent<gameController>();
        game.lvls = new[] { Make("Level 1", false), Make("Level 2", false) };
        game.pos = new[] { Make("Start 1"), Make("Start 2") };
        game.pos[0].transform.position = new Vector3(10, 0, 5);
        game.pos[1].transform.position = new Vector3(40, 0, 5);
        game.main_ = new[] { Make("Win Panel", false), Make("Fail Panel", false), Make("Pause Panel", false) };
        game.info = Make("Info Panel");
        game.ui = Make("Controls", false);
        game.arrows = Make("Arrows");
        game.steering = Make("Steering");
        game.tilt = Make("Tilt");
        game.score = Make("Score").AddComponent<Text>();

        GameObject car = Make("Car");
        car.tag = "Player";
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();

        GameObject trigger = Make("FailTrigger");
        // Placed away from both start points, so the printed car position shows the move onto it.
        trigger.transform.position = new Vector3(10, 0, 60);
        trigger.AddComponent<Collider>();
        trigger.AddComponent<fail>();
    }
}
