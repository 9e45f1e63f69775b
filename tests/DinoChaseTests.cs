/*
 * Builds the dino chase by hand and checks the path follower by traced distances, the reset
 * markers by positions and the game-over orbit by timing. The waypoints zigzag, so distance along
 * the path differs from straight-line distance, and the position checks show that the dino follows
 * each leg in turn.
 */
using System;
using SWS;
using UnityEngine;
using Xunit;

/// <summary>The dino on its path, its jumps, the reset markers and the game-over orbit.</summary>
public class DinoChaseTests : Play
{
    /// <summary>
    /// Waypoint i sits at (10 if i is odd, else 0; 0; 10·i); for three points that gives (0,0,0),
    /// (10,0,10) and (0,0,20), two legs of about 14.14 units each.
    /// </summary>
    static splineMove Dino(int waypoints, float speed)
    {
        splineMove dino = Add<splineMove>("Dino", "dino");
        dino.speed = speed;
        dino.waypoints = new Transform[waypoints];
        for (int i = 0; i < waypoints; i++)
        {
            dino.waypoints[i] = Obj("Waypoint " + i).transform;
            dino.waypoints[i].position = new Vector3(i % 2 * 10, 0, i * 10);
        }
        return dino;
    }

    [Fact]
    public void J9_Dino_FollowsWaypointsAtItsSpeed_EachJumpZoneAddsThree()
    {
        PlayerPrefs.SetInt("level", 1);
        GameObject car = Car();
        splineMove dino = Dino(3, 0);
        DinoJumping jumping = dino.gameObject.AddComponent<DinoJumping>();
        jumping.sp = 10;
        Dinos dinos = Add<Dinos>();
        Frames(1);
        Assert.Same(dino.gameObject, dinos.dino);
        Assert.Same(dino, dinos.sc);
        Assert.Same(car, dinos.player);
        float h = (float)Math.Sqrt(0.5);
        // One unit along the first leg, in direction (1,0,1)/√2, gives (h, 0, h), where h = √0.5.
        Near(new Vector3(h, 0, h), dino.transform.position);

        Trigger(jumping, Car("jump"));
        // The jump zone raises the speed from jumping.sp, which is 10, to 13.
        Assert.Equal(13, dino.speed);
        Seconds(0.5f);
        // Half a second at speed 13 adds 6.5 units, for 7.5 along the first leg.
        Near(new Vector3(7.5f * h, 0, 7.5f * h), dino.transform.position);
        Seconds(1);
        // One more second brings the total to 20.5, past the first leg's 14.14, so the dino is
        // 6.36 along the second leg: x = 10 − 6.36h = 20 − 20.5h.
        Near(new Vector3(20 - 20.5f * h, 0, 20.5f * h), dino.transform.position);
        Seconds(1);
        // A further second overruns the 28.28-unit path, so the dino stops on the last waypoint.
        Near(new Vector3(0, 0, 20), dino.transform.position);
    }

    [Fact]
    public void J9_Reset_MovesCarOverNearerMarker_SendsPausedDinoToItsWaypoint_ResumesAfterThreeSeconds()
    {
        splineMove dino = Dino(12, 10);
        GameObject car = Car(z: 95);
        ResetPos3 reset = Add<ResetPos3>();
        reset.bike = car;
        reset.resetPositions = new[] { Obj("Marker 0"), Obj("Marker 1") };
        reset.resetPositions[0].transform.position = new Vector3(0, 0, 20);
        reset.resetPositions[1].transform.position = new Vector3(0, 0, 90);
        reset.resetPositions[1].transform.rotation = Quaternion.Euler(0, 90, 0);
        Frames(1);

        // The car at z 95 is nearer marker 1 (z 90), so it is placed 3 units above that marker and
        // faces the marker's 90° yaw, forward +x; the dino goes to waypoint 10 at (0, 0, 100).
        reset.resetPosition();
        Near(new Vector3(0, 3, 90), car.transform.position);
        Near(new Vector3(1, 0, 0), car.transform.forward);
        Near(new Vector3(0, 0, 100), dino.transform.position);
        // The dino waits 3 seconds: it is unmoved at 2.9 s, and at 3.1 s it is heading for
        // waypoint 11, whose x is 10.
        Seconds(2.9f);
        Near(new Vector3(0, 0, 100), dino.transform.position);
        Seconds(0.2f);
        Assert.True(dino.transform.position.x > 0);

        car.transform.position = new Vector3(0, 0, 40);
        // From z 40, marker 0 is nearer, and the dino goes to waypoint 4 at (0, 0, 40).
        reset.resetPosition();
        Near(new Vector3(0, 3, 20), car.transform.position);
        Near(new Vector3(0, 0, 40), dino.transform.position);

        // check moves the car by (5, 10, 0) from where it stands, and ResetPos1.check adds the
        // same offset again.
        reset.check();
        Near(new Vector3(5, 13, 20), car.transform.position);
        ResetPos1 first = Add<ResetPos1>();
        first.bike = car;
        first.check();
        Near(new Vector3(10, 23, 20), car.transform.position);
    }

    [Fact]
    public void J9_OverCollision_StartsDinoOrbit_HidesMain_GameOverPanelTwoSecondsLater()
    {
        Add<Collider>("Dino", "dino");
        rotcam orbit = Add<rotcam>();
        orbit.enabled = false;
        orbit.transform.position = new Vector3(0, 0, -10);
        Gameoverscript over = Car().AddComponent<Gameoverscript>();
        over.rc = orbit;
        over.main = Obj();
        over.gameOverPanel = Obj(active: false);
        Frames(1);
        // The orbit camera is disabled, so the first frame leaves it at its start point.
        Near(new Vector3(0, 0, -10), orbit.transform.position);

        Collide(over, Car("over"));
        // The "over" hit enables the orbit and hides main at once; the game-over panel is still
        // hidden at 1 s and shown by 2.1 s.
        Assert.True(orbit.enabled);
        Assert.False(over.main.activeSelf);
        Seconds(1);
        Near(Orbit(20), orbit.transform.position);
        Assert.False(over.gameOverPanel.activeSelf);
        Seconds(1.1f);
        Assert.True(over.gameOverPanel.activeSelf);
    }
}
