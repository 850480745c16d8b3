using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one clock, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the traffic car does, each through the stand-in's frame loop on a scene
/// laid out by the example's own scene code.
/// </summary>
public class MovingAICarTests
{
    /// <summary>A straight track of three waypoints ahead of a car at the origin, and the player
    /// playerZ units behind it.</summary>
    private static MovingAICar NewCar(float playerZ = -1000f)
    {
        // Waypoint W0 is at z 100, W1 at z 200 and W2 off to the side at (40, 260); the default
        // playerZ of -1000 keeps the player 1000 units from the car, and -150 puts it 150 away.
        TrafficScene.Load(new Vector3(0f, 0f, playerZ), new Vector3(0f, 0f, 100f), new Vector3(0f, 0f, 200f), new Vector3(40f, 0f, 260f));
        return TrafficScene.Car("Car", Vector3.zero, 0f);
    }

    /// <summary>
    /// Steps whole frames until at least the given seconds have passed: Run(1f) makes about 50
    /// steps of 0.02 s, and float rounding can add one more.
    /// </summary>
    private static void Run(float seconds)
    {
        for (float end = Time.time + seconds; Time.time < end;)
        {
            Engine.Step();
        }
    }

    [Fact]
    public void ParkedCarWakesWhenThePlayerComesWithin200Units()
    {
        MovingAICar near = NewCar(-150f);
        // The far car at z -400 is 250 units from the player at z -150.
        MovingAICar far = TrafficScene.Car("Far", new Vector3(0f, 0f, -400f), 0f);
        // One frame only runs Start and the first physics step, so nothing has woken the car yet.
        Engine.Step();
        Assert.Equal(0f, near.FrontLeftWheel.radius);
        // Due invokes fire inside Step, so a second of frames lets anything scheduled within that
        // time run.
        Run(1f);
        Assert.True(near.Ismoving);
        Assert.Equal(3, near.waypoints.Length);
        Assert.Equal(0.75f, near.RearRightWheel.radius);
        Assert.InRange(near.Speedofvehicle, 10f, 49f);
        // A speed equal to its floor is a whole number.
        Assert.Equal(MathF.Floor(near.Speedofvehicle), near.Speedofvehicle);
        Assert.False(far.Ismoving);
        Assert.Equal(0f, far.FrontLeftWheel.radius);
        Assert.True(far.GetComponent<Rigidbody>().isKinematic);
        // The poll has stopped: it would make the woken car kinematic again.
        Run(2f);
        Assert.False(near.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void StartPaintsTheBodyAndStartsTheSounds()
    {
        MovingAICar car = NewCar();
        Engine.Step();
        // Start runs on the first Step, not when the component is added, so the body is read only
        // after this frame.
        Renderer body = car.CarBody.GetComponent<Renderer>();
        // Reading material gives the renderer its own copy, so textures, not Material objects, are
        // compared with the two paints, while sharedMaterial keeps TrafficScene's grey texture.
        Assert.Contains(body.material.mainTexture, car.CarBodyMaterial.Select(m => m.mainTexture));
        Assert.Equal("grey", body.sharedMaterial.mainTexture.name);
        // -0.5 is the vehicleCenterOfMass that TrafficScene.Car sets.
        Assert.Equal(-0.5f, car.GetComponent<Rigidbody>().centerOfMass.y);
        Assert.True(car.Thisaudio.isPlaying && car.Thisaudio.loop && car.Thisaudio.clip == car.Vehiclesound);
        Assert.True(car.Siresound.isPlaying && car.Siresound.loop && car.Siresound.clip == car.Sirensoundclip);
        Assert.All(car.Brakelights, light => Assert.False(light.enabled));
    }

    [Fact]
    public void NothingIsDrivenOrSensedWhileAnyUIManagerFlagIsSet()
    {
        MovingAICar car = NewCar();
        TrafficScene.Thing("Other", "AI", new Vector3(0f, 0f, 6f), 0f, 1f, false);
        UIManager ui = UIManager.Obj;
        // One setter per UIManager flag, each set alone, so every flag must block the car by
        // itself.
        Action<bool>[] flags = { b => ui.isGamePaused = b, b => ui.IsLevelComplete = b, b => ui.IsLevelFail = b, b => ui.isAiReached = b };
        foreach (Action<bool> set in flags)
        {
            set(true);
            // Space is pressed again each round because Step clears pressed keys at the end of
            // every frame.
            Input.Press(KeyCode.Space);
            Engine.Step();
            Assert.False(car.Ismoving || car.Isslowdown);
            set(false);
        }
        // With all flags clear, the same kind of frame must both start the car on Space and sense
        // the sphere 6 units ahead.
        Input.Press(KeyCode.Space);
        Engine.Step();
        Assert.True(car.Ismoving && car.Isslowdown);
    }

    [Fact]
    public void SpaceKeyTakesTheWaypointsAndStartsTheCar()
    {
        MovingAICar car = NewCar();
        Engine.Step();
        Input.Press(KeyCode.Space);
        // Space is pressed after Start has run, and the 25 frames that follow begin with the key
        // down.
        Run(0.5f);
        Assert.True(car.Ismoving);
        Assert.Equal("W0", car.waypoints[0].name);
        // Moving past z 1 from the origin shows the car was really driven, not only flagged as
        // moving.
        Assert.True(car.transform.position.z > 1f);
        // Space again while it drives to W1 leaves it on its way.
        car.currentWaypoint = 1;
        Input.Press(KeyCode.Space);
        Engine.Step();
        Assert.Equal(1, car.currentWaypoint);
    }

    [Fact]
    public void MuteallsoundsPausesEngineAndSiren()
    {
        MovingAICar car = NewCar();
        Engine.Step();
        // Called directly, outside the frame loop, so its effect shows at once.
        car.Muteallsounds();
        Assert.False(car.Thisaudio.isPlaying || car.Siresound.isPlaying);
    }

    [Fact]
    public void WaypointsStartAtTheFirstTriggerEnteredOrTheOneAhead()
    {
        TrafficScene.Load(new Vector3(0f, 0f, -1000f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 100f),
            new Vector3(0f, 0f, 200f), new Vector3(0f, 0f, 300f), new Vector3(0f, 0f, 400f));
        // Entered sits 1 unit beside W1, closer than the two radii of 2 added together, so the
        // first Step sends it OnTriggerEnter for W1.
        MovingAICar entered = TrafficScene.Car("Entered", new Vector3(1f, 0f, 100f), 0f);
        // Ahead at z 250 is 50 units from the nearest waypoints and touches none, so the one
        // ahead, W3 at z 300, must be chosen.
        MovingAICar ahead = TrafficScene.Car("Ahead", new Vector3(0f, 0f, 250f), 0f);
        Engine.Step();
        Assert.Same(GameObject.Find("Waypoints_TRACK"), entered.waypointContainer);
        entered.GetWaypointsAI();
        ahead.GetWaypointsAI();
        Assert.Equal(new[] { "W0", "W1", "W2", "W3", "W4" }, entered.waypoints.Select(w => w.name));
        Assert.Equal(1, entered.currentWaypoint);
        Assert.Equal(3, ahead.currentWaypoint);
        entered.Istwoway = true;
        entered.GetWaypointsAI();
        Assert.Equal(new[] { "W4", "W3", "W2", "W1", "W0" }, entered.waypoints.Select(w => w.name));
        // Reversing the list moves W1 from index 1 to index 3.
        Assert.Equal(3, entered.currentWaypoint);
    }

    [Fact]
    public void DrivesToTheLastWaypointAndParksThere()
    {
        MovingAICar car = NewCar(-150f);
        Run(1.1f);
        // Steps until the car stops or 60 s pass, so a car that never parks ends the loop instead
        // of hanging the test.
        for (float end = Time.time + 60f; car.Ismoving && Time.time < end; Engine.Step())
        {
        }
        Assert.Equal(3, car.currentWaypoint);
        Assert.InRange(Vector3.Distance(car.transform.position, new Vector3(40f, 0f, 260f)), 0f, 15f);
        Assert.Equal(10f, car.GetComponent<Rigidbody>().drag);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
        Assert.Equal(0f, car.FrontLeftWheel.radius);
    }

    [Fact]
    public void BrakesBehindACarWithin5UnitsUntilItIsGone()
    {
        MovingAICar car = NewCar();
        // A solid sphere of radius 1 whose near surface lies 2.5 units past the middle probe at
        // local z 2.5.
        GameObject other = TrafficScene.Thing("Other", "AI", new Vector3(0f, 0f, 6f), 0f, 1f, false);
        Engine.Step();
        Assert.True(car.Isslowdown && car.Brakelights[0].enabled && car.Brakelights[1].enabled);
        Assert.Equal(15f, car.GetComponent<Rigidbody>().drag);
        // Only the left probe meets it here.
        other.transform.position = new Vector3(-1.5f, 0f, 6f);
        // At x -1.5 the sphere spans x -2.5 to -0.5, so only the left probe at x -1 lies in line
        // with it.
        Engine.Step();
        Assert.True(car.Isslowdown);
        Assert.Equal(30f, car.GetComponent<Rigidbody>().drag);
        // Moved 500 units away, out of the probes' reach, so the next frame must end the slowdown.
        other.transform.position = new Vector3(0f, 0f, 500f);
        Engine.Step();
        Assert.False(car.Isslowdown);
    }

    [Fact]
    public void RedSignalFacingTheCarStopsItAndTheCarBehindUntilGreen()
    {
        MovingAICar car = NewCar();
        MovingAICar follower = TrafficScene.Car("Follower", new Vector3(0f, 0f, -30f), 0f);
        // Yaw 180 turns the signal's forward to (0, 0, -1), facing back along the car's road; it
        // is 30 units ahead of the car and 60 ahead of the follower.
        GameObject signal = TrafficScene.Thing("Signal", "Redsignal", new Vector3(0f, 0f, 30f), 180f, 1f, true);
        Engine.Step();
        Assert.True(car.IsRedSignal && car.GetComponent<Rigidbody>().isKinematic && car.Brakelights[0].enabled);
        Assert.True(follower.IsRedSignal && follower.GetComponent<Rigidbody>().isKinematic);
        signal.tag = "Greensignal";
        Engine.Step();
        Assert.False(car.IsRedSignal || car.GetComponent<Rigidbody>().isKinematic || car.Brakelights[0].enabled);
        Assert.False(follower.IsRedSignal || follower.GetComponent<Rigidbody>().isKinematic);
        // Red again, but turned to face across the car's road.
        signal.tag = "Redsignal";
        // Yaw 270 turns its forward to (-1, 0, 0), across the car's +z road.
        signal.transform.eulerAngles = new Vector3(0f, 270f, 0f);
        Engine.Step();
        Assert.False(car.IsRedSignal);
    }

    [Fact]
    public void TouchingAnObstacleStopsTheCar()
    {
        MovingAICar car = NewCar();
        Input.Press(KeyCode.Space);
        Engine.Step();
        Assert.True(car.Ismoving);
        // Neither sphere is a trigger and the rock at z 2.5 overlaps the car's radius-2 body at
        // once, so the next Step sends OnCollisionEnter.
        TrafficScene.Thing("Rock", "Obstacle", new Vector3(0f, 0f, 2.5f), 0f, 1f, false);
        Engine.Step();
        Assert.False(car.Ismoving);
        Assert.Equal(0f, car.FrontLeftWheel.radius);
    }

    [Fact]
    public void ResetcarRestoresTheCarAsItWasAtStart()
    {
        MovingAICar car = NewCar(-150f);
        Run(2f);
        Assert.True(car.transform.position.z > 1f);
        car.Resetcar();
        // Destroy takes effect only at the end of a Step, so the missing Rigidbody can be seen
        // only after this frame.
        Engine.Step();
        Assert.Null(car.GetComponent<Rigidbody>());
        // Three more frames of 0.02 s, after which a fresh Rigidbody must be present with
        // TrafficScene's mass of 1000.
        Run(0.06f);
        Rigidbody body = car.GetComponent<Rigidbody>();
        Assert.Equal(1000f, body.mass);
        Assert.Equal(0f, body.drag);
        Assert.Equal(Vector3.zero, car.transform.position);
        Assert.Equal(20f, car.Speedofvehicle);
    }

    [Fact]
    public void MoveAIenemyCarBoostsTheSpeedFor3Seconds()
    {
        MovingAICar car = NewCar();
        Engine.Step();
        // Called directly after Start, with no player nearby and no Space press.
        car.MoveAIenemyCar();
        Assert.True(car.Ismoving);
        Assert.Equal(50f, car.Speedofvehicle);
        Assert.Equal(1500f, car.FrontLeftWheel.mass);
        // A few frames past 3 s, since an invoke fires only in the Step whose time reaches its due
        // time.
        Run(3.1f);
        Assert.Equal(20f, car.Speedofvehicle);
        Assert.Equal(1000f, car.FrontLeftWheel.mass);
    }
}
