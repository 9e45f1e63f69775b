/*
 * Drives the ad set-up component, the Audience Network view scene and the runner, and checks the
 * results through the ad SDKs' Log lists, the loaded scene name, PlayerPrefs and the runner's
 * fields read by name. The ad checks compare whole logs in order, so any extra or reordered ad
 * call breaks them.
 */
using System.Linq;
using AudienceNetwork;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The ads' set-up and the Audience Network views, and the runner's lanes.</summary>
public class AdsAndRunnerTests : Play
{
    /// <summary>
    /// Builds the set-up object inactive and fills every field before SetActive(true), so the ids
    /// and the test-mode flag are already in place when the component is activated.
    /// </summary>
    static void Initialize(bool testAds)
    {
        GameObject ads = Obj(active: false);
        adInitialize init = ads.AddComponent<adInitialize>();
        init.Test_ads = testAds;
        init.AppID = "app";
        init.BannerId = "banner";
        init.unityid = "42";
        ads.SetActive(true);
    }

    [Fact]
    public void J18_AdInitialize_TestModeSetsTestIds_InitialisesEachSdk()
    {
        // Time.timeScale is set to 0 first, so the later check for 1 shows that the set-up
        // restores normal time.
        Time.timeScale = 0;
        Initialize(false);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "initialised app", "Banner banner loaded" }, MobileAds.Log.Take(2));
        Assert.Equal("initialised 42", Advertisement.Log.Single());

        // Only the Mobile Ads log is cleared, so the test-mode Unity Ads check reads the last
        // entry rather than a single one.
        MobileAds.Log.Clear();
        // In test mode the given app and banner ids are ignored: initialisation logs an empty app
        // id, and banner, interstitial and medium rectangle each load with fixed ids.
        Initialize(true);
        Assert.Equal(new[]
        {
            "initialised ",
            "Banner ca-app-pub-3940256099942544/6300978111 loaded",
            "Interstitial ca-app-pub-3940256099942544/1033173712 loaded",
            "MediumRectangle ca-app-pub-3940256099942544/6300978111 loaded",
        }, MobileAds.Log);
        Assert.Equal("initialised 42 in test mode", Advertisement.Log[^1]);
        Assert.Equal("IMG_16_9_APP_INSTALL#YOUR_BANNER_PLACEMENT_ID", AdsManager.Instance.FbBannerID);
        Assert.Equal("IMG_16_9_APP_INSTALL#YOUR_RECT_PLACEMENT_ID", AdsManager.Instance.FbRectID);
        Assert.Equal("IMG_16_9_APP_INSTALL#YOUR_INTERSTITIAL_PLACEMENT_ID", AdsManager.Instance.FbInterstitialID);
    }

    [Fact]
    public void J18_AdViewScene_ShowsBannerAtLoad_RepositionsOncePerOrientationChange_HidesAndMovesOn()
    {
        AdViewScene view = Add<AdViewScene>();
        Assert.Same(view, AdViewScene.Instance);
        view.LoadBanner("B");
        // The view log accumulates across the test, so later checks skip the entries already
        // asserted: 2, then 4, then 8.
        view.gameObject.SendMessage("OnRectTransformDimensionsChange");
        Assert.Equal(new[] { "B loaded", "B shown at 0,0" }, AdView.Log);
        Engine.SetScreen(1080, 1920, ScreenOrientation.Portrait);
        // Two change messages after one screen change give a single "shown at 100" entry.
        view.gameObject.SendMessage("OnRectTransformDimensionsChange");
        view.gameObject.SendMessage("OnRectTransformDimensionsChange");
        Assert.Equal(new[] { "B shown at 100" }, AdView.Log.Skip(2));
        // ChangePosition adds no entry here, so the count stays at 4.
        view.ChangePosition();
        Assert.Equal(4, AdView.Log.Count);

        view.LoadBannerMedium("R");
        // Hiding disposes the views in call order: the rectangle first, then the banner.
        view.HideRect();
        view.HideBanner();
        Assert.Equal(new[] { "R loaded", "R shown at 320,270", "R disposed", "B disposed" }, AdView.Log.Skip(4));
        view.LoadBannerMedium("R");
        Engine.SetScreen(1920, 1080, ScreenOrientation.LandscapeLeft);
        view.gameObject.SendMessage("OnRectTransformDimensionsChange");
        Assert.Equal(new[] { "R loaded", "R shown at 320,270", "R shown at 100" }, AdView.Log.Skip(8));
        // The scene change shows up only after a frame, because loads happen at the frame's end.
        view.NextScene();
        Frames(1);
        Assert.Equal("RewardedVideoAdScene", Application.loadedLevelName);
    }

    [Fact]
    public void J19_Runner_ResetsRunState_ReadsCoins_SwipesMoveTheLaneAndStopAtTheEdges()
    {
        PlayerPrefs.SetInt("TotalCoins", 70);
        // gameOver is static and outlives a run, so it is set true first to show that the runner's
        // start clears it.
        RoosterController.gameOver = true;
        RoosterController runner = Obj().AddComponent<Animator>().gameObject.AddComponent<RoosterController>();
        Frames(1);
        Assert.False(RoosterController.gameOver);
        Assert.Equal(70, Field<int>(runner, "TotalCoins"));

        // Performs one swipe: a touch begins at (500, 500) in one frame and ends at the offset in
        // the next; it returns the lane held in playerPosInt.
        int Lane(float across, float up)
        {
            Engine.SetInput(new[] { new Touch { position = new Vector2(500, 500), phase = TouchPhase.Began } });
            Frames(1);
            Engine.SetInput(new[] { new Touch { position = new Vector2(500 + across, 500 + up), phase = TouchPhase.Ended } });
            Frames(1);
            return Field<int>(runner, "playerPosInt");
        }
        // Lanes run from -1 to 1: a second left swipe at -1, or a third right swipe at 1, leaves
        // the lane unchanged.
        Assert.Equal(-1, Lane(-100, 0));
        Assert.Equal(-1, Lane(-100, 0));
        Assert.Equal(0, Lane(100, 0));
        Assert.Equal(1, Lane(100, 0));
        Assert.Equal(1, Lane(100, 0));
        // A 70-pixel swipe does not change the lane while a 100-pixel one does, and a swipe with
        // more vertical than sideways travel is not taken as a lane change.
        Assert.Equal(1, Lane(-70, 0));
        Assert.Equal(1, Lane(-100, 150));
    }
}
