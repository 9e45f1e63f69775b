/*
 * Exercises the car store: which cars show a buy button, buying with the saved score, wrapping
 * through the cars, filling the coin text when VehicleSelection loads, and the car chosen before a
 * load being spawned by the next scene. The store and InstantiateCars share the chosen car through
 * store.i and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The car store and the scene that spawns the chosen car.</summary>
public class StoreTests : Play
{
    /// <summary>
    /// Three cars with matching panels, buy buttons and prices; only the first car and panel start
    /// shown.
    /// </summary>
    static store Store()
    {
        store shop = Add<store>();
        shop.cars = new[] { Obj(), Obj(active: false), Obj(active: false) };
        shop.panals = new[] { Obj(), Obj(active: false), Obj(active: false) };
        shop.buyBtns = new[] { Obj(), Obj(), Obj() };
        shop.prices = new[] { Obj(), Obj(), Obj() };
        shop.notEnoughCoins = Obj(active: false);
        shop.score = Add<Text>();
        return shop;
    }

    [Fact]
    public void J7_Store_HidesOwnedCars_BuysWithScore_WrapsBrowsing_ShowsScoreInVehicleSelection()
    {
        // "mp5" marks car index 1 as owned, so its buy button and price are hidden.
        PlayerPrefs.SetInt("mp5", 1);
        PlayerPrefs.SetInt("score", 450);
        TestAds();
        store shop = Store();
        Frames(1);
        Assert.False(shop.buyBtns[1].activeSelf || shop.prices[1].activeSelf);
        Assert.True(shop.buyBtns[0].activeSelf && shop.buyBtns[2].activeSelf);

        // Buying the first car with 450 coins saves "m4" and leaves 150, so it costs 300.
        shop.car1();
        Assert.False(shop.buyBtns[0].activeSelf || shop.prices[0].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("m4"));
        Assert.Equal(150, PlayerPrefs.GetInt("score"));

        // From car 0, Previous wraps to car 2, and Next from 2 wraps back to 0.
        shop.PreviousStoreBtn();
        Assert.Equal(2, shop.selectedStoreNo);
        Assert.True(shop.cars[2].activeSelf && shop.panals[2].activeSelf && !shop.cars[0].activeSelf);
        shop.NextStoreBtn();
        Assert.Equal(0, shop.selectedStoreNo);
        Assert.True(shop.cars[0].activeSelf && !shop.panals[2].activeSelf);

        // The coin text stays empty until scene 2, "VehicleSelection", is loaded and two frames
        // pass.
        Assert.Equal("", shop.score.text);
        Engine.AddScene(2, "VehicleSelection", () => { });
        Application.LoadLevel(2);
        Frames(2);
        Assert.Equal("150", shop.score.text);

        shop.Watch();
        Assert.Equal("rewardedVideo shown", Advertisement.Log[^1]);
        shop.back();
        Frames(1);
        Assert.Equal(1, Application.loadedLevel);

        // Coming back replaces the kept store, whose coin text went with the first visit.
        store again = null;
        Engine.AddScene(2, "VehicleSelection", () => again = Store());
        Application.LoadLevel(2);
        Frames(2);
        // The store kept from the first visit has been destroyed, so Unity's null check on it is
        // false.
        Assert.False(shop);
        Assert.Equal("150", again.score.text);
    }

    [Fact]
    public void J7_Store_BelowThePrice_ShowsNotEnoughCoinsForThreeSeconds()
    {
        PlayerPrefs.SetInt("score", 899);
        store shop = Store();
        Frames(1);
        // 899 coins is below the third car's price: nothing is saved or spent and its buy button
        // stays.
        shop.car3();
        Assert.True(shop.notEnoughCoins.activeSelf && shop.buyBtns[2].activeSelf);
        Assert.Equal(899, PlayerPrefs.GetInt("score"));
        Assert.Equal(0, PlayerPrefs.GetInt("ak47"));
        // The warning, shown at 0.1 s, is still up at 3.0 s and gone by 3.2 s.
        Seconds(2.9f);
        Assert.True(shop.notEnoughCoins.activeSelf);
        Seconds(0.2f);
        Assert.False(shop.notEnoughCoins.activeSelf);
    }

    [Fact]
    public void J8_CarChoice_SetBeforeTheLoad_NextSceneSpawnsTheChosenCarAtOrigin()
    {
        // The inactive parent survives the load through DontDestroyOnLoad and keeps its child
        // templates out of FindWithTag.
        GameObject prefabs = Obj("Prefabs", active: false);
        Object.DontDestroyOnLoad(prefabs);
        GameObject[] cars = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            cars[i] = Obj("Car " + (i + 1), "Player", parent: prefabs);
            cars[i].AddComponent<Rigidbody>();
            // Templates sit at (5, 5, 5), so a clone at the origin shows the spawner placed it.
            cars[i].transform.position = new Vector3(5, 5, 5);
        }
        Engine.AddScene(3, "Game", () =>
        {
            InstantiateCars spawner = Add<InstantiateCars>();
            spawner.mycar1 = cars[0];
            spawner.mycar2 = cars[1];
            spawner.mycar3 = cars[2];
            spawner.mycar4 = cars[3];
        });
        store shop = Store();
        Frames(1);

        // Buying the second car sets store.i to 2 and saves "c2", but the load waits: level 0 is
        // still current until two frames later.
        shop.buycar2();
        Assert.Equal(2, store.i);
        Assert.Equal(1, PlayerPrefs.GetInt("c2"));
        Assert.Equal(0, Application.loadedLevel);
        Frames(2);
        Assert.Equal(3, Application.loadedLevel);
        GameObject car = GameObject.FindWithTag("Player");
        Assert.Equal("Car 2(Clone)", car.name);
        Assert.NotNull(car.GetComponent<Rigidbody>());
        Near(Vector3.zero, car.transform.position);
    }
}
