using System;
using UnityEngine;

// The start. It plays the engine's part: lays out the scene, brings the player's car toward the
// parked traffic car, turns the signal on the car's way green after a while, sends the car round
// again with MoveAIenemyCar a second after it parks, steps frames and prints what the car does,
// with the time.
TrafficScene.Load(new Vector3(0f, 0f, -400f), new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 100f),
    new Vector3(60f, 0f, 160f), new Vector3(60f, 0f, 260f), new Vector3(0f, 0f, 320f));
GameObject signal = TrafficScene.Thing("Signal", "Redsignal", new Vector3(0f, 0f, 70f), 180f, 1f, true);
MovingAICar car = TrafficScene.Car("TrafficCar", new Vector3(0f, 0f, -10f), 0f);
Transform player = IngameManager.Obj._player;
string last = "";
float end = 60f, parked = 0f;
while (Time.time < end)
{
    // The player drives up to 150 units behind the traffic car.
    if (Vector3.Distance(player.position, car.transform.position) > 150f)
    {
        player.position += new Vector3(0f, 0f, 1f);
    }
    if (Time.time >= 10f && signal.tag == "Redsignal")
    {
        signal.tag = "Greensignal";
        Console.WriteLine($"{Time.time,6:0.00}s  the signal turns green");
    }
    Engine.Step();
    if (parked == 0f && car.waypoints.Length > 0 && car.currentWaypoint >= car.waypoints.Length)
    {
        parked = Time.time;
        Console.WriteLine($"{Time.time,6:0.00}s  reached the last waypoint and parked (drag {car.GetComponent<Rigidbody>().drag})");
    }
    if (parked > 0f && Time.time >= parked + 1f && !car.Ismoving)
    {
        car.MoveAIenemyCar();
        Console.WriteLine($"{Time.time,6:0.00}s  MoveAIenemyCar sends it round again from {car.waypoints[car.currentWaypoint].name}");
        end = Time.time + 3.5f;
    }
    string now = !car.Ismoving ? "parked"
        : car.IsRedSignal ? "stopped at a red signal"
        : $"driving at speed {car.Speedofvehicle} to {car.waypoints[car.currentWaypoint].name}";
    if (now != last)
    {
        Vector3 at = car.transform.position;
        float distance = Vector3.Distance(player.position, at);
        Console.WriteLine($"{Time.time,6:0.00}s  car at ({at.x:0}, {at.z:0}), player {distance:0} away: {now}");
        last = now;
    }
}
