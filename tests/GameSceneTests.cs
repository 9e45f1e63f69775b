/*
 * Drives the level select and the dino-chase game scene. LevelSelect and BuildGame wire up each
 * scene's objects, and LoadGame registers BuildGame as scene 4 and loads it the way the level
 * select does, with test ads set up first. Results are read from panel states, Time.timeScale,
 * PlayerPrefs and the ad SDK logs. Each delayed step is checked just before and just after its
 * delay, such as at 2.9 s and 3.1 s for a 3-second wait.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The level select and the dino-chase game scene that it loads (build index 4).</summary>
public class GameSceneTests : Play
{
    /// <summary>
    /// These are the ad ids that the game's test-mode ad calls log; the checks append "shown" or
    /// "hidden" to one of them.
    /// </summary>
    const string Interstitial = "Interstitial ca-app-pub-3940256099942544/1033173712";
    const string Banner = "Banner ca-app-pub-3940256099942544/6300978111";
    const string Rect = "MediumRectangle ca-app-pub-3940256099942544/6300978111";

    /// <summary>
    /// Five buttons start locked, each with a disabled Text child, and of the three panels only the
    /// first starts active.
    /// </summary>
    static LevelSelector LevelSelect()
    {
        LevelSelector select = Add<LevelSelector>();
        select.LoadingSign = Obj(active: false);
        select.time_lvsLocks = Obj();
        for (int i = 0; i < 5; i++)
        {
            GameObject button = Obj(parent: select.time_lvsLocks);
            button.AddComponent<Button>().interactable = false;
            Obj(parent: button).AddComponent<Text>().enabled = false;
        }
        select.Panels = new[] { Obj(), Obj(active: false), Obj(active: false) };
        return select;
    }

    /// <summary>
    /// Level n uses lvls[n-1] and pos[n-1]; pos[1] sits at (40, 0, 5) with a 90° yaw, so level 2's
    /// car faces +x. main_ holds the win, fail and pause panels, in that order.
    /// </summary>
    static void BuildGame()
    {
        gameController game = Add<gameController>();
        game.lvls = new[] { Obj("Level 1", active: false), Obj("Level 2", active: false) };
        game.pos = new[] { Obj(), Obj() };
        game.pos[1].transform.position = new Vector3(40, 0, 5);
        game.pos[1].transform.rotation = Quaternion.Euler(0, 90, 0);
        game.main_ = new[] { Obj("Win", active: false), Obj("Fail", active: false), Obj("Pause", active: false) };
        game.info = Obj();
        game.ui = Obj(active: false);
        game.arrows = Obj();
        game.steering = Obj();
        game.tilt = Obj();
        game.score = Add<Text>();
        Car();
    }

    /// <summary>The game scene as the level select loads it, ads set up before.</summary>
    static gameController LoadGame(int level)
    {
        TestAds();
        Engine.AddScene(4, "GamePlay", BuildGame);
        LevelSelector.lvls = level;
        Application.LoadLevel(4);
        // Two frames: the load happens at the end of the first, and the new scene has run a frame
        // by the end of the second.
        Frames(2);
        return gameController.ins;
    }

    /// <summary>
    /// Gives which of the win, fail and pause panels are showing, in that order.
    /// </summary>
    static bool[] Panels(gameController game) => new[] { game.main_[0].activeSelf, game.main_[1].activeSelf, game.main_[2].activeSelf };

    [Fact]
    public void J1_LevelSelect_UnlocksUpToSavedLevel_PagesPanels_LoadsGameAfterInterstitial()
    {
        PlayerPrefs.SetInt("level", 2);
        TestAds();
        LevelSelector select = null;
        Engine.AddScene(2, "LevelSelection", () => select = LevelSelect());
        Application.LoadLevel(2);
        Frames(2);
        for (int i = 0; i < 5; i++)
        {
            Transform button = select.time_lvsLocks.transform.GetChild(i);
            // A saved level of 2 unlocks buttons 0 to 2, so one button more than the level number
            // is open.
            Assert.Equal(i <= 2, button.GetComponent<Button>().interactable);
            Assert.Equal(i <= 2, button.GetChild(0).GetComponent<Text>().enabled);
        }
        Assert.Equal(Rect + " shown", MobileAds.Log[^1]);

        // NextPanel on the last panel wraps to the first, and PrevPanel on the first wraps to the
        // last.
        select.NextPanel();
        select.NextPanel();
        Assert.True(select.Panels[2].activeSelf);
        select.NextPanel();
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(select.Panels, p => p.activeSelf));
        select.PrevPanel();
        Assert.True(select.Panels[2].activeSelf && !select.Panels[0].activeSelf);

        // Choosing level 3 stores it in the static lvls, then shows the loading sign and an
        // interstitial; scene 4 loads 3 seconds later, so it is still scene 2 at 2.9 s.
        select.Goto_Level_X(3);
        Assert.Equal(3, LevelSelector.lvls);
        Assert.True(select.LoadingSign.activeSelf);
        Assert.Contains(Interstitial + " shown", MobileAds.Log);
        Seconds(2.9f);
        Assert.Equal(2, Application.loadedLevel);
        Seconds(0.2f);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Contains(Banner + " shown", MobileAds.Log);

        Application.LoadLevel(2);
        Frames(2);
        // Going back from the level select loads scene 1.
        select.GoToPrevScene();
        Frames(1);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void J2_GameSceneStart_ShowsChosenLevel_PlacesCar_HoldsTimeUntilInfoClosed()
    {
        gameController game = LoadGame(2);
        Assert.True(game.lvls[1].activeSelf);
        Assert.False(game.lvls[0].activeSelf);
        // Time runs at 0.01 while the info panel is up; close_info restores 1, hides info and
        // shows ui.
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal("Player", game.player.tag);
        Near(new Vector3(40, 0, 5), game.player.transform.position);
        Near(new Vector3(1, 0, 0), game.player.transform.forward);
        Assert.Equal("0", game.score.text);

        game.close_info();
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.info.activeSelf);
        Assert.True(game.ui.activeSelf);
    }

    [Fact]
    public void J3_LevelFail_FailTriggerShowsFailPanelAtOnce()
    {
        gameController game = LoadGame(1);
        game.close_info();
        fail trigger = Add<fail>();
        // An untagged car does not fail the level; the player does.
        Trigger(trigger, Car("Untagged"));
        Frames(1);
        Assert.False(game.main_[1].activeSelf);

        // The win panel is switched on first to show that failing hides it.
        game.main_[0].SetActive(true);
        Trigger(trigger, game.player);
        Frames(1);
        Assert.Equal(new[] { false, true, false }, Panels(game));
        // Failing slows time to 0.001 and shows the rectangle ad, a video and an Audience Network
        // banner.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Equal(Rect + " shown", MobileAds.Log[^1]);
        Assert.Equal("video shown", Advertisement.Log[^1]);
        Assert.Contains("IMG_16_9_APP_INSTALL#YOUR_BANNER_PLACEMENT_ID shown at 0,0", AudienceNetwork.AdView.Log);
    }

    [Fact]
    public void J3_LevelFail_DinoAttackPushesHeavierCarAndFailsThreeSecondsLater()
    {
        gameController game = LoadGame(1);
        game.close_info();
        DinoAtaacking dino = Add<DinoAtaacking>();
        Trigger(dino, game.player);
        Rigidbody body = game.player.GetComponent<Rigidbody>();
        // The attack sets the car's mass to 20 and its velocity to 6 along z; the fail panel
        // follows 3 seconds later.
        Assert.Equal(20, body.mass);
        Near(new Vector3(0, 0, 6), body.velocity);
        Seconds(2.9f);
        Assert.False(game.main_[1].activeSelf);
        Seconds(0.2f);
        Assert.True(game.main_[1].activeSelf);
    }

    [Fact]
    public void J4_LevelWin_ShowsWinPanel_PaysFiftyOnce_SavesLevelWon()
    {
        PlayerPrefs.SetInt("score", 250);
        gameController game = LoadGame(2);
        game.close_info();
        // Setting iswin lets the next frame run the win: the score goes from 250 to 250 + 50 =
        // 300, and level 2 is saved.
        game.iswin = true;
        Frames(1);
        Assert.Equal(new[] { true, false, false }, Panels(game));
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Equal(300, PlayerPrefs.GetInt("score"));
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        // A second win call pays nothing more, and the score text shows the 50 earned in this
        // level.
        game.win();
        Frames(1);
        Assert.Equal(300, PlayerPrefs.GetInt("score"));
        Assert.Equal("50", game.score.text);
    }

    [Fact]
    public void J4_LevelWin_KeepsTheHighestLevelWon()
    {
        PlayerPrefs.SetInt("level", 5);
        // Winning level 2 while level 5 is saved leaves 5, so the saved level only rises.
        LoadGame(2).win();
        Assert.Equal(5, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void J5_PauseResumeRestartHomeNextLevel()
    {
        gameController game = LoadGame(1);
        game.close_info();
        // Pause shows the pause panel, sets time to 0.001 and plays a video; resume hides the
        // panel, restores 1 and disposes the Audience Network view.
        game.pause();
        Assert.True(game.main_[2].activeSelf);
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Equal("video shown", Advertisement.Log[^1]);
        game.resume();
        Assert.False(game.main_[2].activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.EndsWith("disposed", AudienceNetwork.AdView.Log[^1]);

        game.pause();
        // Restart reloads scene 4 with a new controller and hides the rectangle ad.
        game.restart();
        Frames(2);
        Assert.NotSame(game, gameController.ins);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(Rect + " hidden", MobileAds.Log[^1]);

        // home loads scene 1; nextlevel loads scene 3 and hides the banner.
        gameController.ins.home();
        Frames(1);
        Assert.Equal(1, Application.loadedLevel);
        LoadGame(1).nextlevel();
        Frames(1);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Contains(Banner + " hidden", MobileAds.Log);
    }

    [Fact]
    public void J6_SteeringChoice_SetsRccFlagsAndOneToggle_ChangeControlsCycles()
    {
        gameController game = LoadGame(1);
        // Each steering choice sets the RCC flags and shows one toggle: steering_ shows arrows,
        // Accelorometer shows steering and arrows_ shows tilt.
        game.steering_();
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(new[] { true, false, false }, new[] { game.arrows.activeSelf, game.steering.activeSelf, game.tilt.activeSelf });
        game.Accelorometer();
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering && !RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(new[] { false, true, false }, new[] { game.arrows.activeSelf, game.steering.activeSelf, game.tilt.activeSelf });
        game.arrows_();
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(new[] { false, false, true }, new[] { game.arrows.activeSelf, game.steering.activeSelf, game.tilt.activeSelf });

        ChangeSteerType steer = Add<ChangeSteerType>();
        Frames(1);
        // ControlType is static and reads Buttons after a frame; ChangeControls cycles Buttons,
        // Steering, Tilt and back to Buttons.
        Assert.Equal("Buttons", ChangeSteerType.ControlType);
        steer.ChangeControls();
        Assert.Equal("Steering", ChangeSteerType.ControlType);
        steer.ChangeControls();
        Assert.Equal("Tilt", ChangeSteerType.ControlType);
        steer.ChangeControls();
        Assert.Equal("Buttons", ChangeSteerType.ControlType);
    }
}
