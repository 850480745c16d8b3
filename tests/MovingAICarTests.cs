using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one clock, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the traffic car, each through the stand-in's frame loop on a scene laid out
/// by the example's own scene code.
/// </summary>
public class MovingAICarTests
{
    /// <summary>A straight track of three waypoints ahead of a car at the origin, and the player
    /// playerZ units behind it.</summary>
    private static MovingAICar NewCar(float playerZ = -1000f)
    {
        TrafficScene.Load(new Vector3(0f, 0f, playerZ), new Vector3(0f, 0f, 100f), new Vector3(0f, 0f, 200f), new Vector3(40f, 0f, 260f));
        return TrafficScene.Car("Car", Vector3.zero, 0f);
    }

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
        MovingAICar far = TrafficScene.Car("Far", new Vector3(0f, 0f, -400f), 0f);
        Engine.Step();
        Assert.Equal(0f, near.FrontLeftWheel.radius);
        Run(1f);
        Assert.True(near.Ismoving);
        Assert.Equal(3, near.waypoints.Length);
        Assert.Equal(0.75f, near.RearRightWheel.radius);
        Assert.InRange(near.Speedofvehicle, 10f, 49f);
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
        Renderer body = car.CarBody.GetComponent<Renderer>();
        Assert.Contains(body.material.mainTexture, car.CarBodyMaterial.Select(m => m.mainTexture));
        Assert.Equal("grey", body.sharedMaterial.mainTexture.name);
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
        Action<bool>[] flags = { b => ui.isGamePaused = b, b => ui.IsLevelComplete = b, b => ui.IsLevelFail = b, b => ui.isAiReached = b };
        foreach (Action<bool> set in flags)
        {
            set(true);
            Input.Press(KeyCode.Space);
            Engine.Step();
            Assert.False(car.Ismoving || car.Isslowdown);
            set(false);
        }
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
        Run(0.5f);
        Assert.True(car.Ismoving);
        Assert.Equal("W0", car.waypoints[0].name);
        Assert.True(car.transform.position.z > 1f);
    }

    [Fact]
    public void MuteallsoundsPausesEngineAndSiren()
    {
        MovingAICar car = NewCar();
        Engine.Step();
        car.Muteallsounds();
        Assert.False(car.Thisaudio.isPlaying || car.Siresound.isPlaying);
    }
}
