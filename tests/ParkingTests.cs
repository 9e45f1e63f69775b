/*
 * Builds parking levels by hand and drives the parking square, chances, pause menu, rings, stars
 * and checkpoints. Results are checked through objects' active states, static values on
 * GamePlayController, RadialSlider and CanvasController, and PlayerPrefs. Parking gives a started
 * level; BuildParking alone builds the scene and also serves as the loader for scene 5. Static
 * values such as RadialSlider.angle, Chances and RequiredTargets are set before use, and each
 * delay is checked on both sides, such as at 2.9 s and 3.1 s for 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The parking levels: the parking square, chances, the menu, rings, stars and checkpoints.</summary>
public class ParkingTests : Play
{
    /// <summary>A parking level, started: a fresh world with the scene below.</summary>
    static (CanvasController, GamePlayController) Parking(int level)
    {
        // Engine.Reset comes before the level is stored and the scene is built, so a second call
        // within one test starts again with a new canvas and a new controller.
        Engine.Reset();
        PlayerPrefs.SetInt("level", level);
        BuildParking();
        Frames(1);
        return (Object.FindObjectOfType<CanvasController>(), Object.FindObjectOfType<GamePlayController>());
    }

    /// <summary>A parking level's scene: the RCCCanvas, the gameplay controller, the car, the sign at (50, 0, 50).</summary>
    static void BuildParking()
    {
        CanvasController canvas = Add<CanvasController>("RCCCanvas");
        canvas.pauseMenu = Obj();
        canvas.mainCanvas = Obj();
        canvas.GameOverDialogue = Obj();
        canvas.LevelCompleteDialogue = Obj();
        canvas.GamePlayGraphics = Obj();
        canvas.pause_btn = Obj();
        // The camera1 to camera20 fields are filled by name and all start inactive; finishing
        // level N turns on cameraN.
        for (int i = 1; i <= 20; i++) typeof(CanvasController).GetField("camera" + i).SetValue(canvas, Obj(active: false));
        Obj("RCC camera", "camrcc");
        GamePlayController play = Add<GamePlayController>();
        play.MainCanvas = canvas;
        play.mainCanvas = canvas.mainCanvas;
        play.RedialImage = Obj("Radial");
        play.RedialImage.AddComponent<Image>();
        play.RedialImage.AddComponent<RadialSlider>();
        // d1 to d10 start active and effects1 to effects10 inactive; parking in level N hides dN
        // and shows effectsN.
        for (int i = 1; i <= 10; i++)
        {
            typeof(GamePlayController).GetField("d" + i).SetValue(play, Obj());
            typeof(GamePlayController).GetField("effects" + i).SetValue(play, Obj(active: false));
        }
        Car();
        // This is the centre of the parking square; Park puts the car 0.7 off it on both x and z.
        Obj("ParkingLevelComplete").transform.position = new Vector3(50, 0, 50);
    }

    static void Park(GamePlayController play) => play.MainPlayer.transform.position = new Vector3(50.7f, 0, 49.3f);

    [Fact]
    public void J10_Parking_CarHeldInSquare_FillsRadial_CompletesLevel_SuccessDialogTwoSecondsLater()
    {
        (CanvasController canvas, GamePlayController play) = Parking(4);
        // UnlockedLevel is set to 2 to show that finishing level 4 writes level plus one, which is
        // 5.
        PlayerPrefs.SetInt("UnlockedLevel", 2);
        Assert.False(play.RedialImage.activeSelf);
        Park(play);
        Frames(1);
        // Entering the square in level 4 hides d4 and the main canvas, shows effects4 and the
        // radial, and makes the car kinematic.
        Assert.False(play.d4.activeSelf || canvas.mainCanvas.activeSelf);
        Assert.True(play.effects4.activeSelf && play.RedialImage.activeSelf);
        Assert.True(play.MainPlayer.GetComponent<Rigidbody>().isKinematic);

        Seconds(1.5f);
        // After 1.5 s the radial is between half and nearly full, and the Image fill matches the
        // static angle.
        Assert.InRange(RadialSlider.angle, 0.5f, 0.99f);
        Assert.Equal(RadialSlider.angle, play.RedialImage.GetComponent<Image>().fillAmount);
        Assert.False(canvas.camera4.activeSelf);
        // By 2.5 s the fill is done: camera4 and camerarc turn on, the radial hides and
        // UnlockedLevel becomes 5. The success dialog comes 2 s later, with the gameplay graphics
        // and pause button hidden.
        Seconds(1);
        Assert.True(canvas.camera4.activeSelf);
        Assert.True(canvas.camerarc.activeSelf);
        Assert.False(play.RedialImage.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockedLevel"));
        Assert.False(canvas.LevelCompleteDialogue.activeSelf);
        Seconds(2);
        Assert.True(canvas.LevelCompleteDialogue.activeSelf);
        Assert.False(canvas.GamePlayGraphics.activeSelf || canvas.pause_btn.activeSelf);
    }

    [Fact]
    public void J10_Parking_CompletesOnlyInTheSquareOfLevels1To10_FromAnEmptyRadial()
    {
        // The static angle is already full, yet level 11 does not complete, so a full radial alone
        // finishes nothing outside levels 1 to 10.
        RadialSlider.angle = 1;
        PlayerPrefs.SetInt("level", 11);
        BuildParking();
        Frames(1);
        GamePlayController play = Object.FindObjectOfType<GamePlayController>();
        Park(play);
        Seconds(3);
        Assert.False(play.RedialImage.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel"));

        (CanvasController canvas, GamePlayController _) = Parking(1);
        play = Object.FindObjectOfType<GamePlayController>();
        Seconds(3);
        Assert.False(play.RedialImage.activeSelf || canvas.camera1.activeSelf);
        Park(play);
        Seconds(3);
        Assert.True(canvas.camera1.activeSelf);
        Assert.False(canvas.camerarc.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
    }

    [Fact]
    public void J11_Hits_TakeOneChanceWithThreeSecondGrace_HeartsFollow_GameOverThreeSecondsAfterLast()
    {
        (CanvasController canvas, GamePlayController play) = Parking(1);
        Add<CollisionEnablingScript>();
        HurdlesCollisionScript hurdle = Add<HurdlesCollisionScript>();
        VehicleCollision vehicle = play.MainPlayer.AddComponent<VehicleCollision>();
        vehicle.spark = Obj(active: false);
        HealthbarScript health = Add<HealthbarScript>();
        // Six hearts match six chances; losing one hides the heart at the new Chances index, so a
        // Chances of 5 hides Hearts[5].
        health.Hearts = new[] { Obj(), Obj(), Obj(), Obj(), Obj(), Obj() };
        Frames(1);

        // Two hits at the same moment cost one chance and one vibration, since a hit starts a
        // 3-second grace.
        Collide(hurdle, play.MainPlayer);
        Collide(hurdle, play.MainPlayer);
        Assert.Equal(5, GamePlayController.Chances);
        Assert.Equal(1, Engine.Vibrations);
        Frames(1);
        Assert.False(health.Hearts[5].activeSelf);
        Assert.True(health.Hearts[4].activeSelf);
        // A traffic car hit at 2.7 s falls inside the grace and is ignored; at 3.2 s a hit costs a
        // chance, shows the spark and vibrates.
        Seconds(2.7f);
        Collide(vehicle, Car("TrafficCar"));
        Assert.Equal(5, GamePlayController.Chances);
        Seconds(0.5f);
        Collide(vehicle, Car("TrafficCar"));
        Assert.Equal(4, GamePlayController.Chances);
        Assert.True(vehicle.spark.activeSelf);
        Assert.Equal(2, Engine.Vibrations);

        // Four hits 3.3 s apart, each past the grace, take Chances from 4 to 0.
        for (int i = 0; i < 4; i++)
        {
            Seconds(3.3f);
            Collide(hurdle, play.MainPlayer);
        }
        Assert.Equal(0, GamePlayController.Chances);
        // Game over comes 3 s after the last chance, and the pause button is already hidden before
        // then.
        Seconds(2.9f);
        Assert.False(canvas.GameOverDialogue.activeSelf);
        Assert.False(canvas.pause_btn.activeSelf);
        Seconds(0.2f);
        Assert.True(canvas.GameOverDialogue.activeSelf);
        Assert.False(health.Hearts[0].activeSelf);
    }

    [Fact]
    public void J11_GameOverTriggerOrFall_ShowGameOver_NeverOverASuccess()
    {
        (CanvasController canvas, GamePlayController play) = Parking(1);
        VehicleCollision vehicle = play.MainPlayer.AddComponent<VehicleCollision>();
        Frames(1);
        // A GameOver-tagged trigger and a Ground collision each bring up the dialog within 3.1 s.
        Trigger(vehicle, Car("GameOver"));
        Seconds(3.1f);
        Assert.True(canvas.GameOverDialogue.activeSelf);

        (canvas, play) = Parking(1);
        ObjectFallScript fall = play.MainPlayer.AddComponent<ObjectFallScript>();
        Frames(1);
        Collide(fall, Car("Ground"));
        Seconds(3.1f);
        Assert.True(canvas.GameOverDialogue.activeSelf);

        (canvas, play) = Parking(1);
        // Once the level is won, setting Chances to 0 later still gives only the success dialog.
        Park(play);
        Seconds(2.5f);
        Assert.True(canvas.camera1.activeSelf);
        GamePlayController.Chances = 0;
        Seconds(5);
        Assert.True(canvas.LevelCompleteDialogue.activeSelf);
        Assert.False(canvas.GameOverDialogue.activeSelf);
    }

    [Fact]
    public void J12_ParkingMenu_EscapePauses_ResumeRetryMainMenuNextLevelAndFreeze()
    {
        // Scene 5 is rebuilt by BuildParking on each load, with level 5 stored beforehand.
        Engine.AddScene(5, "Parking", BuildParking);
        PlayerPrefs.SetInt("level", 5);
        Application.LoadLevel(5);
        Frames(2);
        CanvasController canvas = Object.FindObjectOfType<CanvasController>();
        Rigidbody car = GameObject.FindWithTag("Player").GetComponent<Rigidbody>();
        Assert.False(canvas.pauseMenu.activeSelf);

        // Escape is read on key-up: it opens the pause menu, sets time to 0 and makes the car
        // kinematic; OnResume undoes all three.
        Engine.SetInput(up: new[] { KeyCode.Escape });
        Frames(1);
        Assert.True(canvas.pauseMenu.activeSelf && CanvasController.isPaused);
        Assert.Equal(0, Time.timeScale);
        Assert.True(car.isKinematic);
        canvas.OnResume();
        Frames(1);
        Assert.False(canvas.pauseMenu.activeSelf || car.isKinematic);
        Assert.Equal(1, Time.timeScale);
        canvas.calling();
        Assert.Equal(0, Time.timeScale);

        // OnRetry reloads the scene with a new canvas and time back at 1.
        canvas.OnRetry();
        Frames(2);
        Assert.NotSame(canvas, Object.FindObjectOfType<CanvasController>());
        Assert.Equal(1, Time.timeScale);
        canvas = Object.FindObjectOfType<CanvasController>();
        // OnLevelChange raises the saved level by one, from 5 to 6, and reloads scene 5.
        canvas.OnLevelChange();
        Frames(2);
        Assert.Equal(6, PlayerPrefs.GetInt("level"));
        Assert.Equal(5, Application.loadedLevel);

        // At level 20, OnLevelChange loads scene 1 instead and leaves the level at 20.
        PlayerPrefs.SetInt("level", 20);
        Application.LoadLevel(5);
        Frames(2);
        Object.FindObjectOfType<CanvasController>().OnLevelChange();
        Frames(1);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(20, PlayerPrefs.GetInt("level"));
        Application.LoadLevel(5);
        Frames(2);
        Object.FindObjectOfType<CanvasController>().OnMainMenu();
        Frames(1);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void J13_Rings_OnlyTheNextCounts_DrawnAsNext_EightAhead_DingOnce()
    {
        // RequiredTargets is static: a value of 0 leaves inverted rings at their set number, and
        // the test puts 0 back at the end.
        GamePlayController.RequiredTargets = 0;
        Parking(1);
        PlayerPrefs.SetInt("EarnedItems", 3);
        PlayDingSound ding = Obj().AddComponent<AudioSource>().gameObject.AddComponent<PlayDingSound>();
        RingScript[] rings = new RingScript[10];
        for (int i = 0; i < 10; i++)
        {
            rings[i] = Obj().AddComponent<Renderer>().gameObject.AddComponent<RingScript>();
            rings[i].SerialNumber = i + 1;
        }
        RingScript inverted = Obj().AddComponent<Renderer>().gameObject.AddComponent<RingScript>();
        inverted.SerialNumber = 2;
        inverted.IsInverted = true;
        GameObject player = Car("PlayerCollider");
        Frames(1);
        // Ring 1 gets the NextRing material and the others RingNormal; only serials 1 to 8 are
        // drawn, eight rings from the next one.
        Assert.Equal("NextRing", rings[0].GetComponent<Renderer>().material.name);
        Assert.Equal("RingNormal", rings[1].GetComponent<Renderer>().material.name);
        Assert.True(rings[7].GetComponent<Renderer>().enabled);
        Assert.False(rings[8].GetComponent<Renderer>().enabled);
        Assert.Equal(2, inverted.SerialNumber);

        // Ring 2 hit before ring 1 does not count. Ring 1 then counts one target, raises
        // EarnedItems from 3 to 4 and hides the ring.
        Trigger(rings[1], player);
        Assert.Equal(0, GamePlayController.TargetsReached);
        Trigger(rings[0], player);
        Assert.Equal(1, GamePlayController.TargetsReached);
        Assert.Equal(4, PlayerPrefs.GetInt("EarnedItems"));
        Assert.False(rings[0].gameObject.activeSelf);
        // Two frames later the ding has played once, ring 2 is next and ring 9 is drawn.
        Frames(2);
        Assert.Equal(1, ding.AudSrc.plays);
        Assert.Equal("NextRing", rings[1].GetComponent<Renderer>().material.name);
        Assert.True(rings[8].GetComponent<Renderer>().enabled);

        // With RequiredTargets at 10, the inverted ring's serial becomes 10 − 2 + 1 = 9.
        GamePlayController.RequiredTargets = 10;
        Frames(2);
        Assert.Equal(9, inverted.SerialNumber);
        GamePlayController.RequiredTargets = 0;
    }

    [Fact]
    public void J14_StarsAndCoins_TenCoinsAChance_StarsHalfASecondApartWithSound()
    {
        // Coins come to 10 per remaining chance: 100 + 4 × 10 = 140, saved and shown.
        PlayerPrefs.SetInt("EarnedCoins", 100);
        GamePlayController.Chances = 4;
        StarsAndRewards stars = Obj().AddComponent<AudioSource>().gameObject.AddComponent<StarsAndRewards>();
        stars.Stars = new[] { Obj(), Obj(), Obj() };
        stars.TotalCoins = Add<Text>();
        Frames(1);
        Assert.Equal(140, PlayerPrefs.GetInt("EarnedCoins"));
        Assert.Equal("140", stars.TotalCoins.text);
        // With 4 chances the first star shows at once and the second after 0.5 s; the third is
        // still off at 1.5 s, and the sound has played twice.
        Assert.True(stars.Stars[0].activeSelf);
        Assert.False(stars.Stars[1].activeSelf);
        Seconds(0.5f);
        Assert.True(stars.Stars[1].activeSelf);
        Seconds(1);
        Assert.False(stars.Stars[2].activeSelf);
        Assert.Equal(2, stars.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void J15_Checkpoint_SetsResetPointAndLookAtByLevel_SaveMeMovesCarThere()
    {
        PlayerPrefs.SetInt("level", 4);
        // ResetPlayer sits on an object named MainCanvas, which is the one CheckPoint is given.
        ResetPlayer reset = Add<ResetPlayer>("MainCanvas");
        reset.Player = Car();
        reset.SaveMeBtn = Obj();
        CheckPoint point = Add<CheckPoint>();
        point.transform.position = new Vector3(10, 0, 0);
        point.MainCanvas = reset.gameObject;
        point.LookAt1 = Obj().transform;
        point.LookAt2 = Obj().transform;
        point.LookAt2.position = new Vector3(10, 0, 20);
        Frames(1);
        Assert.False(reset.SaveMeBtn.activeSelf);

        // Passing the checkpoint stores it as the reset point, picks LookAt2 for level 4 and shows
        // the save-me button.
        Trigger(point, reset.Player);
        Frames(1);
        Assert.Same(point.transform, reset.ResetPoint);
        Assert.Same(point.LookAt2, reset.LookAt);
        Assert.True(reset.SaveMeBtn.activeSelf);
        // The reset puts the car on the point (10, 0, 0) facing LookAt2 at (10, 0, 20), so forward
        // is (0, 0, 1), and makes its body non-kinematic again.
        reset.ResetPlayerNow();
        Near(new Vector3(10, 0, 0), reset.Player.transform.position);
        Near(new Vector3(0, 0, 1), reset.Player.transform.forward);
        Assert.False(reset.rb.isKinematic);

        // At level 3 the same checkpoint picks LookAt1.
        PlayerPrefs.SetInt("level", 3);
        Trigger(point, reset.Player);
        Assert.Same(point.LookAt1, reset.LookAt);
    }
}
