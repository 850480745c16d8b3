using UnityEngine;

/// <summary>
/// Lays out in code the scene that the engine would load from a scene file: the waypoint track,
/// the managers with the player's car, traffic cars, and the signals and obstacles on the road.
/// </summary>
public static class TrafficScene
{
    /// <summary>A new scene with the track "Waypoints_TRACK" (trigger waypoints W0, W1, ...), the
    /// player's car at playerPosition, the IngameManager and the UIManager.</summary>
    public static void Load(Vector3 playerPosition, params Vector3[] waypoints)
    {
        Engine.Clear();
        GameObject track = new GameObject("Waypoints_TRACK");
        for (int i = 0; i < waypoints.Length; i++)
        {
            Thing("W" + i, "Waypoint", waypoints[i], 0f, 2f, true).transform.parent = track.transform;
        }
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.transform.position = playerPosition;
        new GameObject("IngameManager").AddComponent<IngameManager>()._player = player.transform;
        new GameObject("UIManager").AddComponent<UIManager>();
    }

    /// <summary>An object with a sphere collider, such as a waypoint, a signal, an obstacle or a car,
    /// turned yaw degrees from the track's forward direction.</summary>
    public static GameObject Thing(string name, string tag, Vector3 position, float yaw, float radius, bool trigger)
    {
        GameObject thing = new GameObject(name) { tag = tag };
        thing.transform.position = position;
        thing.transform.eulerAngles = new Vector3(0f, yaw, 0f);
        SphereCollider collider = thing.AddComponent<SphereCollider>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        return thing;
    }

    /// <summary>A traffic car tagged "AI": its body, four wheels, three probes ahead, two brake
    /// lights, engine and siren sounds, and two body materials to choose from.</summary>
    public static MovingAICar Car(string name, Vector3 position, float yaw)
    {
        GameObject body = Thing(name, "AI", position, yaw, 2f, false);
        body.AddComponent<Rigidbody>().mass = 1000f;
        MovingAICar car = body.AddComponent<MovingAICar>();
        car.FrontLeftWheel = Part(body, "FrontLeftWheel", -1f, 1.25f).AddComponent<WheelCollider>();
        car.FrontRightWheel = Part(body, "FrontRightWheel", 1f, 1.25f).AddComponent<WheelCollider>();
        car.RearLeftWheel = Part(body, "RearLeftWheel", -1f, -1.25f).AddComponent<WheelCollider>();
        car.RearRightWheel = Part(body, "RearRightWheel", 1f, -1.25f).AddComponent<WheelCollider>();
        car.FrontwheelL = car.FrontLeftWheel.transform;
        car.FrontwheelR = car.FrontRightWheel.transform;
        car.RearwheelL = car.RearLeftWheel.transform;
        car.RearwheelR = car.RearRightWheel.transform;
        car.Raycastobj = Part(body, "Raycastobj", 0f, 2.5f);
        car.RaycastobjLeft = Part(body, "RaycastobjLeft", -1f, 2.5f);
        car.RaycastobjRight = Part(body, "RaycastobjRight", 1f, 2.5f);
        car.Brakelights = new[] { Part(body, "BrakelightL", -1f, -2f).AddComponent<Light>(), Part(body, "BrakelightR", 1f, -2f).AddComponent<Light>() };
        car.Thisaudio = body.AddComponent<AudioSource>();
        car.Siresound = body.AddComponent<AudioSource>();
        car.Vehiclesound = new AudioClip { name = "engine" };
        car.Sirensoundclip = new AudioClip { name = "siren" };
        car.CarBody = Part(body, "CarBody", 0f, 0f);
        car.CarBody.AddComponent<Renderer>().sharedMaterial.mainTexture = new Texture { name = "grey" };
        car.CarBodyMaterial = new[] { Paint("red"), Paint("blue") };
        car.vehicleCenterOfMass = -0.5f;
        return car;
    }

    private static GameObject Part(GameObject body, string name, float x, float z)
    {
        GameObject part = new GameObject(name);
        part.transform.parent = body.transform;
        part.transform.localPosition = new Vector3(x, 0f, z);
        return part;
    }

    private static Material Paint(string colour) => new Material { name = colour, mainTexture = new Texture { name = colour } };
}
