/*
 * Builds small scenes of cameras and level props, steps 0.1 s frames and checks the positions,
 * sounds, effects and GUI draws the scripts produce. Each test sets inspector fields before the
 * first frame, so the scripts read them when they first run. Timings are checked by counting
 * frames from the first step: an assertion after Frames(1) and Seconds(0.8f) sees the world at 0.9
 * s.
 */
using UnityEngine;
using Xunit;

/// <summary>Cameras and level props.</summary>
public class PropsTests : Play
{
    /// <summary>
    /// Places a new component's object on the ground plane at (x, 0, z); the cameras below start at
    /// (0, 0, -10), the point Orbit measures from.
    /// </summary>
    static T At<T>(float x, float z, string tag = "Untagged") where T : Component, new()
    {
        T component = Add<T>("o", tag);
        component.transform.position = new Vector3(x, 0, z);
        return component;
    }

    [Fact]
    public void J16_CameraOrbits_At300And20And20DegreesASecond_ShakeMovesInXYForItsTime()
    {
        Car();
        // One 0.1 s frame at 300 degrees a second turns 30 degrees, hence Orbit(30); the two
        // 20-degree cameras turn 2 degrees, hence Orbit(2).
        RotationOfCamera fast = At<RotationOfCamera>(0, -10);
        rotcam1 slow = At<rotcam1>(0, -10);
        camerarotation turn = At<camerarotation>(0, -10);
        turn.target = Obj();
        CameraShaking shaking = Add<CameraShaking>();
        // A negative shake time keeps the motion camera at the origin until shake is called.
        shaking.shakeTime = -1;
        shaking.motionCam = Obj();
        Frames(1);
        Near(Orbit(30), fast.transform.position);
        Near(Orbit(2), slow.transform.position);
        Near(Orbit(2), turn.transform.position);
        Near(Vector3.zero, shaking.motionCam.transform.position);

        // Three frames into the shake the offset is nonzero, within 3 units and has no z part. By
        // 0.7 s the camera has stopped: it holds its place over the next three frames.
        shaking.shake(1, 0.5f);
        Frames(3);
        Vector3 shaken = shaking.motionCam.transform.position;
        Assert.True(shaken.magnitude > 0 && shaken.magnitude <= 3);
        Assert.Equal(0, shaken.z);
        Frames(4);
        shaken = shaking.motionCam.transform.position;
        Frames(3);
        Assert.Equal(shaken, shaking.motionCam.transform.position);
    }

    [Fact]
    public void J16_ViewsShowForASecond_BlackOverlayFadesOutAfterASecond_EffectsFindTheOrbit()
    {
        GameObject car = Car();
        ChangeView view = Add<ChangeView>();
        view.gb = Obj(active: false);
        seccamera second = Add<seccamera>();
        second.gb = Obj(active: false);
        CameraFade fade = Add<CameraFade>();
        fade.BG_Black = new Texture2D();
        RotationOfCamera orbit = Add<RotationOfCamera>();
        CameraEfeectsNew effects = Add<CameraEfeectsNew>();
        // After the first frame the effects script holds the orbiting camera, and the last GUI
        // draw is the black overlay at full colour.
        Frames(1);
        Assert.Same(orbit, effects.rc);
        Assert.Same(fade.BG_Black, Engine.Drawn[^1].image);
        Assert.Equal(Color.black, Engine.Drawn[^1].color);

        Trigger(view, car);
        Trigger(second, car);
        // Eight frames after the triggers, 0.9 s in, both views are still shown and the overlay is
        // opaque. Four more frames reach 1.3 s: the views are hidden and the overlay is partly
        // faded. Five more reach 1.8 s, and it is fully clear.
        Seconds(0.8f);
        Assert.True(view.gb.activeSelf && second.gb.activeSelf);
        Assert.Equal(1, Engine.Drawn[^1].color.a);
        Seconds(0.4f);
        Assert.False(view.gb.activeSelf || second.gb.activeSelf);
        Assert.InRange(Engine.Drawn[^1].color.a, 0.1f, 0.9f);
        Seconds(0.5f);
        Assert.True(Engine.Drawn[^1].color.a <= 0.001f);
    }

    [Fact]
    public void J17_GateAlarmRockAndSparks_PlayTheirSoundsAndEffectsForTheirTimes()
    {
        // The car starts at z 100, outside the rock's 10-unit distance, so the rock stays held
        // after the first frame.
        GameObject car = Car(z: 100);
        BarrierScript gate = Obj().AddComponent<Animator>().gameObject.AddComponent<AudioSource>().gameObject.AddComponent<BarrierScript>();
        CarAlarmEnable alarm = Obj().AddComponent<AudioSource>().gameObject.AddComponent<CarAlarmEnable>();
        alarm.GetComponent<AudioSource>().enabled = false;
        RockFallingScript rock = At<RockFallingScript>(0, 0);
        rock.Distance = 10;
        rock.gameObject.AddComponent<Rigidbody>().useGravity = false;
        rock.gameObject.AddComponent<Collider>().enabled = false;
        rock.gameObject.AddComponent<AudioSource>().enabled = false;
        SparkingEffect sparks = Add<SparkingEffect>();
        sparks.spark = Obj(active: false);
        sparks.spark2 = Obj(active: false);
        Frames(1);
        Assert.False(rock.GetComponent<Rigidbody>().useGravity);

        // A second enter does not replay the gate sound (one play), while the exit closes the gate
        // and plays it again (two plays).
        Trigger(gate, car);
        Trigger(gate, car);
        Assert.True(gate.GetComponent<Animator>().GetBool("OpenGate"));
        Assert.Equal(1, gate.GetComponent<AudioSource>().plays);
        gate.gameObject.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
        Assert.False(gate.GetComponent<Animator>().GetBool("OpenGate"));
        Assert.Equal(2, gate.GetComponent<AudioSource>().plays);

        Collide(alarm, car);
        // The sparks script is hit by a car tagged "sparks", which turns on spark2 and leaves
        // spark off.
        Collide(sparks, Car("sparks"));
        // Moving the car to z 5 brings it within the rock's 10 units, so on the next frame
        // gravity, collider and sound all switch on.
        car.transform.position = new Vector3(0, 0, 5);
        Frames(1);
        Assert.True(alarm.GetComponent<AudioSource>().enabled && sparks.spark2.activeSelf && !sparks.spark.activeSelf);
        Assert.True(rock.GetComponent<Rigidbody>().useGravity && rock.GetComponent<Collider>().enabled && rock.GetComponent<AudioSource>().enabled);
        car.transform.position = new Vector3(0, 0, 100);
        // Counting from the collisions: spark2 is off by 0.4 s, the alarm and rock sounds still
        // play at 4.9 s and both have stopped by 6.4 s.
        Seconds(0.3f);
        Assert.False(sparks.spark2.activeSelf);
        Seconds(4.5f);
        Assert.True(alarm.GetComponent<AudioSource>().enabled && rock.GetComponent<AudioSource>().enabled);
        Seconds(1.5f);
        Assert.False(alarm.GetComponent<AudioSource>().enabled || rock.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void J17_RotatingPlatform_CarriesTheCarAndGivesItBack()
    {
        CanvasController.GamePlayEnabled = true;
        // The car sits 0.5 units from the platform's centre at x 20, close enough to be picked up
        // on the first frame.
        GameObject car = Car(x: 20.5f);
        RotatingPlatform platform = At<RotatingPlatform>(20, 0);
        platform.gameObject.AddComponent<Animator>();
        platform.gameObject.AddComponent<AudioSource>();
        platform.gameObject.AddComponent<Collider>();
        Frames(1);
        Assert.Same(platform.transform, car.transform.parent);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic && RotatingPlatform.IsRotatingPlatform);
        Assert.True(platform.GetComponent<Animator>().GetBool("Rotate"));
        Assert.False(platform.GetComponent<Collider>().enabled);

        // Because the car is parented, turning the platform 90 degrees about y carries its (0.5,
        // 0, 0) offset to (0, 0, -0.5), so the car ends at (20, 0, -0.5).
        platform.transform.Rotate(0, 90, 0);
        Near(new Vector3(20, 0, -0.5f), car.transform.position);
        // PlayerMakeActive undoes every pickup step: the car is unparented and no longer
        // kinematic, the static flag is cleared and the platform collider returns.
        platform.gameObject.SendMessage("PlayerMakeActive");
        Assert.Null(car.transform.parent);
        Assert.False(car.GetComponent<Rigidbody>().isKinematic || RotatingPlatform.IsRotatingPlatform);
        Assert.True(platform.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void J17_TrafficRotorsShowroomAndArrow_FollowTheCar_Turn_PointAtTheSign()
    {
        // The car starts at z 100, beyond the 30-unit trigger distance, so the vehicle and its
        // path start off.
        GameObject car = Car(z: 100);
        TraficTrigger traffic = Add<TraficTrigger>();
        traffic.TriggerDistance = 30;
        traffic.TriggerVehicle = Obj();
        traffic.PathOfVehicle = Obj();
        RotorsRotate rotor = Add<RotorsRotate>();
        // With speed 10 about y, nine frames turn the rotor 90 degrees, taking forward from (0, 0,
        // 1) to (1, 0, 0).
        rotor.speed = 10;
        rotor.Around = RotorsRotate.RotateAround.Around_Y;
        SelectionRotateScript showroom = Add<SelectionRotateScript>();
        // The arrow finds the collider named "ParkingSign" at (10, 0, 0) and points along +x
        // toward it.
        At<Collider>(10, 0).name = "ParkingSign";
        IndicatorArrow arrow = Add<IndicatorArrow>();
        Frames(1);
        Assert.False(traffic.TriggerVehicle.activeSelf || traffic.PathOfVehicle.activeSelf);
        Near(new Vector3(1, 0, 0), arrow.transform.forward);

        car.transform.position = new Vector3(0, 0, 25);
        Frames(8);
        Assert.True(traffic.TriggerVehicle.activeSelf && traffic.PathOfVehicle.activeSelf);
        Near(new Vector3(1, 0, 0), rotor.transform.forward);
        // At z 50 the vehicle is still on one frame later; at z 51 the vehicle and path are both
        // off within 80 frames.
        car.transform.position = new Vector3(0, 0, 50);
        Frames(1);
        Assert.True(traffic.TriggerVehicle.activeSelf);
        car.transform.position = new Vector3(0, 0, 51);
        Frames(80);
        Assert.False(traffic.TriggerVehicle.activeSelf || traffic.PathOfVehicle.activeSelf);
        Near(new Vector3(1, 0, 0), showroom.transform.forward);
    }

    [Fact]
    public void J17_LevelObjectsAppearancePaintCaptionAndClick()
    {
        // Level 3 is in {2, 3}, so that object stays active; an object with no levels listed is
        // switched off.
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("CarDesign", 5);
        ActiveOnSpecificLevels onLevel3 = Add<ActiveOnSpecificLevels>();
        onLevel3.SpecificLevels = new[] { 2, 3 };
        ActiveOnSpecificLevels onNone = Add<ActiveOnSpecificLevels>();
        Add<GameAppearanceOveride>();
        ChangeVehicleMaterial paint = Obj().AddComponent<Renderer>().gameObject.AddComponent<ChangeVehicleMaterial>();
        At<Camera>(0, -10, "MainCamera");
        CaptionScript caption = Obj().AddComponent<Renderer>().gameObject.AddComponent<CaptionScript>();
        caption.Name = "Bus";
        CanvasController.GamePlayEnabled = true;
        GUISounds sounds = Obj().AddComponent<AudioSource>().gameObject.AddComponent<GUISounds>();
        sounds.ButtonClick = new AudioClip();
        Frames(1);
        Assert.True(onLevel3.gameObject.activeSelf);
        Assert.False(onNone.gameObject.activeSelf);
        Assert.Equal(0.3f, RenderSettings.ambientIntensity);
        Assert.True(RenderSettings.fog);
        // Design 5 picks the "car_body 5" material; design 9, set below, falls back to "car_body
        // 1".
        Assert.Equal("car_body 5", paint.GetComponent<Renderer>().material.name);
        Assert.Equal(19, caption.Label.fontSize);
        Assert.Equal("Squares Bold Free", caption.Label.font.name);
        Assert.Equal("Bus", Engine.Drawn[^1].text);
        // The caption label is centred at x 960, with its y set from 1080 - 540 - 64.8.
        Assert.Equal(960, Engine.Drawn[^1].position.x, 0.01);
        Assert.Equal(1080 - 540 - 64.8, Engine.Drawn[^1].position.y, 0.01);

        PlayerPrefs.SetInt("CarDesign", 9);
        // With the caption's renderer hidden, the next frame draws nothing at all.
        caption.GetComponent<Renderer>().enabled = false;
        Frames(1);
        Assert.Equal("car_body 1", paint.GetComponent<Renderer>().material.name);
        Assert.Empty(Engine.Drawn);

        // ButtonClicked puts the ButtonClick clip on the AudioSource and plays it once.
        sounds.ButtonClicked();
        Assert.Same(sounds.ButtonClick, sounds.GetComponent<AudioSource>().clip);
        Assert.Equal(1, sounds.GetComponent<AudioSource>().plays);
    }
}
