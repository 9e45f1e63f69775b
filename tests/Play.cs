using System;
using System.Reflection;
using AudienceNetwork;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine stand-in is one world, so tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game's scripts as the Unity player would: each test starts from an empty world, builds
/// what its scene holds and steps frames of 0.1 s.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Engine.Reset();
        MobileAds.Log.Clear();
        Advertisement.Log.Clear();
        AdView.Log.Clear();
    }

    protected static GameObject Obj(string name = "o", string tag = "Untagged", bool active = true, GameObject parent = null)
    {
        GameObject o = new GameObject(name) { tag = tag };
        if (parent != null) o.transform.parent = parent.transform;
        o.SetActive(active);
        return o;
    }

    protected static T Add<T>(string name = "o", string tag = "Untagged") where T : Component, new() => Obj(name, tag).AddComponent<T>();

    /// <summary>A body that physics would move: a Rigidbody and a Collider.</summary>
    protected static GameObject Car(string tag = "Player", float x = 0, float z = 0)
    {
        GameObject car = Obj("Car", tag);
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        car.transform.position = new Vector3(x, 0, z);
        return car;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step(0.1f);
    }

    /// <summary>Unscaled seconds, in frames of 0.1 s.</summary>
    protected static void Seconds(float seconds) => Frames((int)Math.Round(seconds * 10));

    protected static void Trigger(Component target, GameObject other) => target.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    protected static void Collide(Component target, GameObject other) => target.gameObject.SendMessage("OnCollisionEnter", new Collision(other));

    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"{actual} is not {expected}");

    /// <summary>Where (0, 0, -10) is after turning that many degrees about the y axis through the origin.</summary>
    protected static Vector3 Orbit(double degrees) =>
        new Vector3(-10 * (float)Math.Sin(degrees * Math.PI / 180), 0, -10 * (float)Math.Cos(degrees * Math.PI / 180));

    /// <summary>The ad ids as adInitialize's test mode sets them; inspector values are set before Awake.</summary>
    protected static void TestAds()
    {
        GameObject ads = Obj("Ads", active: false);
        ads.AddComponent<adInitialize>().Test_ads = true;
        ads.SetActive(true);
    }

    protected static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
}
