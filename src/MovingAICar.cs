/*
 * Drives an AI car along a chain of waypoint objects using four WheelColliders, and keeps it
 * frozen until the player comes within 200 units. Start saves the Rigidbody's starting state and
 * polls the player distance once a second; once the player is close, MoveNow collects the
 * waypoints, enables the wheels and releases the body. Each LateUpdate first runs forward raycasts
 * that brake behind cars and hold at red signals facing the car, then steers and drives toward the
 * current waypoint. The car moves to the next waypoint within 15 units and parks after the last
 * one. Resetcar and Resetnow restore the saved start state by replacing the Rigidbody.
 */
using System.Collections;
using UnityEngine;

public class MovingAICar : MonoBehaviour
{

    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    public Transform FrontwheelL;
    public Transform FrontwheelR;
    public Transform RearwheelL;
    public Transform RearwheelR;
    public float vehicleCenterOfMass;
    public GameObject waypointContainer;
    public float delay;
    public GameObject[] waypoints;
    /// <summary>
    /// Index into waypoints of the target being steered to. GetWaypointsAI sets it from a name
    /// match and NavigateTowardsWaypoint raises it; once it reaches waypoints.Length the car no
    /// longer drives.
    /// </summary>
    public int currentWaypoint;
    private float inputSteer;
    private float inputTorque;
    /// <summary>
    /// Name of the first waypoint met through a trigger or the forward ray; GetWaypointsAI looks it
    /// up to choose the starting index.
    /// </summary>
    private string waypointname = string.Empty;
    private Rigidbody Myrigidbody;
    public bool Ismoving;
    public bool Iscop;
    public bool Istwoway;
    public float steeringSharpness = 12f;
    private float Dragvalue;
    private float Velocityofplayer;
    private float Distanceofplayer;
    private float Initialmass;
    private Vector3 Initialpos;
    private Vector3 Initialrot;
    public GameObject CarBody;
    public Material[] CarBodyMaterial;
    private float Playerdistance;
    private float Initialspeed;
    /// <summary>
    /// Scales motor torque by 500, so a value of 20 puts 10000 on each of the four wheels.
    /// </summary>
    public float Speedofvehicle = 20f;
    public float Maxspeed = 350f;
    private float Frontrot;
    private float Rearrot;
    private float Frontleftrot;
    private float Frontrightrot;
    private float Rearleftrot;
    private float Rearrightrot;
    public AudioClip Vehiclesound;
    public AudioClip Sirensoundclip;
    public AudioSource Thisaudio;
    public AudioSource Siresound;
    private bool Isstarted;
    public bool IsRedSignal;
    public GameObject Raycastobj;
    public GameObject RaycastobjLeft;
    public GameObject RaycastobjRight;
    public int Lengthofray = 80;
    public bool IsShowLogs;
    public Light[] Brakelights;
    private Vector3 currentangles;
    private Vector3 Hittransformangles;
    /// <summary>
    /// Once set, later triggers and rays leave waypointname alone. Resetnow does not clear it.
    /// </summary>
    private bool Isonlyonce;
    private bool RightIndication;
    private bool LeftIndication;
    /// <summary>
    /// While true, NavigateTowardsWaypoint leaves drag alone, so the drag CheckRedSignal adds keeps
    /// building.
    /// </summary>
    public bool Isslowdown;
    /// <summary>
    /// Required by LateUpdateMe before driving. Setwheelstatus sets it true whenever a Rigidbody
    /// exists, for both true and false arguments.
    /// </summary>
    public bool Isgrounded;
    /// <summary>
    /// Shared by every raycast in CheckRedSignal and GetWaypointsAI. Each cast overwrites it, so it
    /// is read right after its own cast.
    /// </summary>
    private RaycastHit hit;
    private Vector3 pos;
    private float Forwardvalue = 8f;
    private float Forwarddirforce = 4500f;

    private void Awake()
    {
        // GameObject.Find only returns active objects, so an inactive track container is not
        // picked up here.
        if (!waypointContainer && GameObject.Find("Waypoints_TRACK"))
        {
            waypointContainer = GameObject.Find("Waypoints_TRACK").gameObject;
        }
    }

    private void OnBecameInvisible()
    {
    }

    private void OnBecameVisible()
    {
    }

    private void Start()
    {
        if (CarBodyMaterial.Length > 0 && CarBody != null)
        {
            if (CarBody.GetComponent<Renderer>())
            {
                // Setting the texture through .material gives this renderer its own material
                // instance, so other cars using the same asset keep theirs.
                CarBody.GetComponent<Renderer>().material.mainTexture = CarBodyMaterial[Random.Range(0, CarBodyMaterial.Length)].mainTexture;
            }
        }
        Myrigidbody = GetComponent<Rigidbody>();
        // Only the height of the centre of mass changes, in the body's local space; x and z keep
        // the values Unity computed.
        Vector3 centerOfMass = Myrigidbody.centerOfMass;
        centerOfMass.y = vehicleCenterOfMass;
        GetComponent<Rigidbody>().centerOfMass = centerOfMass;
        Myrigidbody.interpolation = RigidbodyInterpolation.Interpolate;
        // Drag, mass, local pose and speed are kept so Resetnow can put them back on a fresh
        // Rigidbody.
        Dragvalue = Myrigidbody.drag;
        Initialmass = Myrigidbody.mass;
        Initialpos = Myrigidbody.transform.localPosition;
        Initialrot = Myrigidbody.transform.localEulerAngles;
        Initialspeed = Speedofvehicle;
        // Wheels start disabled with zero radius, so the car cannot drive until MoveNow, the Space
        // key or MoveAIenemyCar enables them.
        Setwheelstatus(false);
        Physics.IgnoreLayerCollision(8, 13, false);
        Frontleftrot = FrontwheelL.transform.eulerAngles.y;
        Frontrightrot = FrontwheelR.transform.eulerAngles.y;
        Rearleftrot = RearwheelL.transform.eulerAngles.y;
        Rearrightrot = RearwheelR.transform.eulerAngles.y;
        if (Thisaudio)
        {
            Thisaudio.dopplerLevel = 0f;
            Thisaudio.volume = 0.75f;
            Thisaudio.maxDistance = 25f;
            Thisaudio.minDistance = 20f;
            Thisaudio.clip = Vehiclesound;
            Thisaudio.loop = true;
            Thisaudio.Play();
        }
        if (Siresound)
        {
            Siresound.dopplerLevel = 0f;
            Siresound.volume = 0.15f;
            Siresound.maxDistance = 20f;
            Siresound.minDistance = 15f;
            Siresound.clip = Sirensoundclip;
            Siresound.loop = true;
            Siresound.Play();
        }
        // Two brake lights are expected; indexes 0 and 1 are switched together everywhere in this
        // class.
        Brakelights[0].enabled = false;
        Brakelights[1].enabled = false;
        Debug.Log("Start....");
        // Polls the player distance once a second, starting one second after Start.
        InvokeRepeating("CheckPlayer", 1f, 1f);
    }

    private void CheckPlayer()
    {
        // Setting kinematic on every poll keeps the waiting car fixed in place, with no gravity or
        // forces, until MoveNow releases it.
        Myrigidbody.isKinematic = true;
        if (CheckDistance(IngameManager.Obj._player, transform) < 200f)
        {
            MoveNow();
        }
    }

    private float CheckDistance(Transform startposi, Transform Finishposi)
    {
        return Vector3.Distance(startposi.position, Finishposi.position);
    }

    private void MoveNow()
    {
        Debug.Log("Move Now....");
        GetWaypointsAI();
        Ismoving = true;
        Setwheelstatus(true);
        // The integer overload of Random.Range leaves out the upper bound, so speed is a whole
        // number from 10 to 49.
        Speedofvehicle = Random.Range(10, 50);
        Myrigidbody.isKinematic = false;
        // Polling stops for good once the car has started.
        CancelInvoke("CheckPlayer");
    }

    public void Muteallsounds()
    {
        if (Thisaudio)
        {
            Thisaudio.Pause();
        }
        if (Siresound)
        {
            Siresound.Pause();
        }
    }

    private void LateUpdate()
    {
        // In any of these UI states the car skips signal checks and driving alike for the frame.
        if (UIManager.Obj && UIManager.Obj.isGamePaused || UIManager.Obj && UIManager.Obj.IsLevelComplete || UIManager.Obj && UIManager.Obj.IsLevelFail || UIManager.Obj && UIManager.Obj.isAiReached)
        {
            return;
        }
        // Only a car that is not already driving takes its waypoints again, so one on its way keeps
        // its current waypoint.
        if (Input.GetKeyDown(KeyCode.Space) && !Ismoving)
        {
            GetWaypointsAI();
            Ismoving = true;
            Setwheelstatus(true);
        }
        CheckRedSignal();
        LateUpdateMe();
    }

    public void LateUpdateMe()
    {
        // Nothing is steered to once the index has passed the last waypoint.
        if (IsRedSignal || currentWaypoint >= waypoints.Length)
        {
            return;
        }
        // Driving needs time at normal speed or faster; at a time scale below 1 the car is neither
        // steered nor given torque.
        if (Ismoving && Isgrounded && Myrigidbody && Time.timeScale >= 1f)
        {
            NavigateTowardsWaypoint();
            // Steering is limited to plus or minus steeringSharpness degrees. With the default of
            // 12, a waypoint straight to the side gives 12 degrees.
            FrontLeftWheel.steerAngle = steeringSharpness * inputSteer;
            FrontRightWheel.steerAngle = steeringSharpness * inputSteer;
            // A car that has just parked at its last waypoint stays parked.
            if (!Ismoving && currentWaypoint < waypoints.Length)
            {
                MoveAIenemyCar();
            }
        }
    }

    private void checkPlayerDistance()
    {
    }

    private void CheckRedSignal()
    {
        // Three 5-unit probes are cast in the order centre, left, right, and only the first that
        // hits anything decides. If the centre probe hits a wall, a car in the left probe goes
        // unseen that frame.
        if (Physics.Raycast(Raycastobj.transform.position, Raycastobj.transform.forward, out hit, 5f))
        {
            if (hit.transform.CompareTag("AI") || hit.transform.CompareTag("Player"))
            {
                if (!Isslowdown)
                {
                    Isslowdown = true;
                    Brakelights[0].enabled = true;
                    Brakelights[1].enabled = true;
                }
                // Drag rises by 15 on every frame the probe stays blocked, so three frames add 45
                // and the car stops quickly.
                Myrigidbody.drag += 15f;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform 111");
                }
            }
            else
            {
                Isslowdown = false;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform222 ");
                }
            }
        }
        else if (Physics.Raycast(RaycastobjLeft.transform.position, RaycastobjLeft.transform.forward, out hit, 5f))
        {
            if (hit.transform.CompareTag("AI") || hit.transform.CompareTag("Player"))
            {
                if (!Isslowdown)
                {
                    Isslowdown = true;
                    Brakelights[0].enabled = true;
                    Brakelights[1].enabled = true;
                }
                Myrigidbody.drag += 15f;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform 111");
                }
            }
            else
            {
                Isslowdown = false;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform222 ");
                }
            }
        }
        else if (Physics.Raycast(RaycastobjRight.transform.position, RaycastobjRight.transform.forward, out hit, 5f))
        {
            if (hit.transform.CompareTag("AI") || hit.transform.CompareTag("Player"))
            {
                if (!Isslowdown)
                {
                    Isslowdown = true;
                    Brakelights[0].enabled = true;
                    Brakelights[1].enabled = true;
                }
                Myrigidbody.drag += 15f;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform 111");
                }
            }
            else
            {
                Isslowdown = false;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform222 ");
                }
            }
        }
        else
        {
            Isslowdown = false;
            if (IsShowLogs)
            {
                Debug.Log("Hit transform222 ");
            }
        }
        // Once the probes are clear the brake lights go off, unless the car is held at a red signal.
        if (!Isslowdown && !IsRedSignal)
        {
            Brakelights[0].enabled = false;
            Brakelights[1].enabled = false;
        }
        // A longer 50-unit centre ray looks for traffic signals after the close probes.
        if (Physics.Raycast(Raycastobj.transform.position, Raycastobj.transform.forward, out hit, 50f))
        {
            currentangles = transform.eulerAngles;
            Hittransformangles = hit.transform.eulerAngles;
            if (IsShowLogs)
            {
                Debug.Log("current ::: " + currentangles.y + " hitt :::" + Hittransformangles.y);
            }
            // A shortest angle of at least 170 between the two headings means the signal faces
            // roughly toward the car. For example, a car at 10 and a signal at 190 give 180, a car
            // at 0 and a signal at 270 give 90. Signals seen from the side or from behind are ignored.
            if (hit.transform.CompareTag("Redsignal") && Mathf.Abs(Mathf.DeltaAngle(currentangles.y, Hittransformangles.y)) >= 170f)
            {
                if (!IsRedSignal)
                {
                    IsRedSignal = true;
                    Brakelights[0].enabled = true;
                    Brakelights[1].enabled = true;
                    // Making the body kinematic stops it in place at once; the branches below undo
                    // this.
                    Myrigidbody.isKinematic = true;
                }
            }
            else if (IsRedSignal)
            {
                IsRedSignal = false;
                Myrigidbody.isKinematic = false;
                Brakelights[0].enabled = false;
                Brakelights[1].enabled = false;
                if (IsShowLogs)
                {
                    Debug.Log("Hit transform " + hit.transform.name);
                }
            }
            // A green signal in front always releases the car, even if it was holding.
            if (hit.transform.CompareTag("Greensignal"))
            {
                IsRedSignal = false;
                Myrigidbody.isKinematic = false;
                Brakelights[0].enabled = false;
                Brakelights[1].enabled = false;
            }
            if (IsShowLogs)
            {
                Debug.Log("Hit transform " + hit.transform.name);
            }
        }
        else if (IsRedSignal)
        {
            IsRedSignal = false;
            Myrigidbody.isKinematic = false;
            Brakelights[0].enabled = false;
            Brakelights[1].enabled = false;
            if (IsShowLogs && hit.transform != null)
            {
                Debug.Log("Hit transform " + hit.transform.name);
            }
        }
        // Within 40 units the car copies the red state of the AI car ahead, so a queue stops and
        // starts one car at a time. This runs after the signal check and can override its result.
        if (Physics.Raycast(Raycastobj.transform.position, Raycastobj.transform.forward, out hit, 40f) && hit.transform.CompareTag("AI"))
        {
            if (hit.transform.GetComponent<MovingAICar>() && hit.transform.GetComponent<MovingAICar>().IsRedSignal)
            {
                IsRedSignal = true;
                Myrigidbody.isKinematic = true;
                Brakelights[0].enabled = true;
                Brakelights[1].enabled = true;
            }
            if (hit.transform.GetComponent<MovingAICar>() && !hit.transform.GetComponent<MovingAICar>().IsRedSignal)
            {
                IsRedSignal = false;
                Myrigidbody.isKinematic = false;
                Brakelights[0].enabled = false;
                Brakelights[1].enabled = false;
            }
            if (IsShowLogs)
            {
                Debug.Log("Hit transform " + hit.transform.name);
            }
        }
        if (IsShowLogs && hit.transform != null)
        {
            Debug.Log("Hit transform " + hit.transform.name);
        }
    }

    public void MoveAIenemyCar()
    {
        // Sleep clears the body's current motion before the restart.
        Myrigidbody.Sleep();
        Setwheelstatus(true);
        Ismoving = true;
        GetWaypointsAI();
        // A temporary boost of 30 that Makenormalspeed takes off again after 3 seconds. For
        // example, 20 becomes 50, then 20.
        Speedofvehicle += 30f;
        Maxspeed = 450f;
        Invoke("Makenormalspeed", 3f);
        Invoke("StopAllIndicators", 0.5f);
        CancelInvoke("ChangeTrack");
        Checksound(0, true);
        // The horn repeat interval is a whole number of seconds from 6 to 9, chosen once for each
        // call.
        InvokeRepeating("Hornnow", 0f, Random.Range(6, 10));
        Thisaudio.volume = 0.75f;
        // Setmass changes the WheelCollider masses, not the Rigidbody's mass.
        Setmass(1500);
        Isstarted = true;
    }

    private void Downforce()
    {
    }

    private void Makenormalspeed()
    {
        CancelInvoke("Downforce");
        // Maxspeed is set to 600 here, not back to the value it had before the boost.
        Maxspeed = 600f;
        Speedofvehicle -= 30f;
        Setmass(1000);
        Isstarted = false;
    }

    private void OnTriggerEnter(Collider col)
    {
        // Only the first waypoint trigger counts, because Isonlyonce blocks later ones.
        if (col.tag == "Waypoint" && !Isonlyonce)
        {
            Isonlyonce = true;
            waypointname = col.transform.name;
        }
    }

    public void GetWaypointsAI()
    {
        print("GetWaypointsAI......... ");
        int index = 0;
        // Children are stored in hierarchy order. Two-way cars store them reversed, so children A,
        // B, C become C, B, A.
        if (!Istwoway)
        {
            waypoints = new GameObject[waypointContainer.transform.childCount];
            foreach (Transform child in waypointContainer.transform)
            {
                waypoints[index] = child.gameObject;
                index++;
            }
        }
        else
        {
            waypoints = new GameObject[waypointContainer.transform.childCount];
            index = waypoints.Length - 1;
            foreach (Transform child in waypointContainer.transform)
            {
                waypoints[index] = child.gameObject;
                index--;
            }
        }
        // A 100-unit forward ray can supply the starting waypoint name when no trigger has yet.
        if (Physics.Raycast(Raycastobj.transform.position, Raycastobj.transform.forward, out hit, 100f) && hit.transform.CompareTag("Waypoint") && !Isonlyonce)
        {
            waypointname = hit.transform.name;
            Isonlyonce = true;
        }
        // The first name match in array order wins. With no match, currentWaypoint keeps its
        // previous value.
        for (int i = 0; i < waypoints.Length; i++)
        {
            if (waypoints[i].name == waypointname)
            {
                currentWaypoint = i;
                break;
            }
        }
    }

    private void ShowRightIndication()
    {
    }

    private void ShowLeftIndication()
    {
    }

    public void ShowLightIndication()
    {
        StopAllIndicators();
    }

    public void StopAllIndicators()
    {
    }

    private void ChangeTrack()
    {
    }

    private void OnCollisionEnter(Collision col)
    {
        // Hitting an obstacle stops driving and collapses the wheels. The red-signal checks still
        // run.
        if (col.transform.tag == "Obstacle")
        {
            Ismoving = false;
            Setwheelstatus(false);
        }
    }

    private void Slowdownfalse()
    {
        Isslowdown = false;
    }

    /// <summary>
    /// Forces drag to 10 for 1.5 seconds, and then lets NavigateTowardsWaypoint recompute it.
    /// </summary>
    private IEnumerator Slowdownvehicle()
    {
        Isslowdown = true;
        Myrigidbody.drag = 10f;
        yield return new WaitForSeconds(1.5f);
        Isslowdown = false;
    }

    private void NavigateTowardsWaypoint()
    {
        if (currentWaypoint >= waypoints.Length)
        {
            return;
        }
        // Below 30 units per second, drag is a tenth of the speed (2 at 20) and torque is applied
        // again. At 30 or faster no new torque is set, and drag climbs by 1 each frame.
        if (Myrigidbody.velocity.magnitude < 30f)
        {
            if (!Isslowdown)
            {
                Myrigidbody.drag = Myrigidbody.velocity.magnitude / 10f;
            }
            FrontLeftWheel.motorTorque = 500f * Speedofvehicle;
            FrontRightWheel.motorTorque = 500f * Speedofvehicle;
            RearLeftWheel.motorTorque = 500f * Speedofvehicle;
            RearRightWheel.motorTorque = 500f * Speedofvehicle;
        }
        else
        {
            Myrigidbody.drag++;
        }
        // The waypoint is moved to the car's height and converted to local space, so x is its
        // sideways offset and z its offset ahead.
        Vector3 relativeWaypoint = transform.InverseTransformPoint(new Vector3(waypoints[currentWaypoint].transform.position.x, transform.position.y, waypoints[currentWaypoint].transform.position.z));
        // Gives a value from -1 to 1. A waypoint 10 to the right and 30 ahead gives 10 / 31.6 =
        // 0.32, which is about 3.8 degrees of steer at a sharpness of 12.
        inputSteer = relativeWaypoint.x / relativeWaypoint.magnitude;
        // A waypoint counts as reached within 15 units. Reaching the last one parks the car.
        if (relativeWaypoint.magnitude < 15f)
        {
            currentWaypoint++;
            if (currentWaypoint >= waypoints.Length)
            {
                Ismoving = false;
                // High drag and zero velocity stop the car where it reaches its last waypoint.
                Myrigidbody.drag = 10f;
                Myrigidbody.velocity = Vector3.zero;
                CancelInvoke("Checkobstacles");
                Setwheelstatus(false);
            }
        }
    }

    public void Resetcar()
    {
        // Setwheelstatus needs the Rigidbody to exist, so it runs before the body is destroyed.
        Setwheelstatus(false);
        if (GetComponent<Rigidbody>())
        {
            Object.Destroy(GetComponent<Rigidbody>());
        }
        // Destroy takes effect at the end of the frame, so Resetnow waits 0.05 seconds for the old
        // body to be gone before adding a new one.
        Invoke("Resetnow", 0.05f);
    }

    private void Resetnow()
    {
        if (!GetComponent<Rigidbody>())
        {
            // A freshly added Rigidbody has default settings. Velocity, drag, mass and pose are
            // restored below, and the speed saved at Start.
            gameObject.AddComponent<Rigidbody>();
        }
        Myrigidbody = GetComponent<Rigidbody>();
        Myrigidbody.velocity = Vector3.zero;
        Myrigidbody.angularVelocity = Vector3.zero;
        Ismoving = false;
        Myrigidbody.transform.localPosition = Initialpos;
        Myrigidbody.transform.localEulerAngles = Initialrot;
        Myrigidbody.drag = Dragvalue;
        Myrigidbody.mass = Initialmass;
        Speedofvehicle = Initialspeed;
        Setwheelstatus(false);
        if (CarBodyMaterial.Length > 0 && CarBody != null)
        {
            if (CarBody.GetComponent<Renderer>())
            {
                CarBody.GetComponent<Renderer>().material.mainTexture = CarBodyMaterial[Random.Range(0, CarBodyMaterial.Length)].mainTexture;
            }
        }
    }

    public void Applyforce(float Direction, float Dir)
    {
    }

    private void Forwardforce()
    {
    }

    /// <summary>
    /// Applies a timed push: upward at once, forward after 0.01 seconds, then sideways after
    /// another 0.1 seconds. Half a second later the velocity is zeroed.
    /// </summary>
    private IEnumerator Forceapply(float Direction, float Dirnew)
    {
        Myrigidbody.velocity.Normalize();
        Myrigidbody.AddForce(Myrigidbody.mass * 100f * Myrigidbody.transform.up);
        yield return new WaitForSeconds(0.01f);
        Myrigidbody.AddForce(Myrigidbody.mass * Forwarddirforce * Myrigidbody.transform.forward);
        yield return new WaitForSeconds(0.1f);
        // A Dirnew of zero or below pushes the car to its left.
        if (Dirnew > 0f)
        {
            Myrigidbody.AddForce(Myrigidbody.mass * 1100f * Myrigidbody.transform.right);
        }
        else
        {
            Myrigidbody.AddForce(Myrigidbody.mass * -1100f * Myrigidbody.transform.right);
        }
        yield return new WaitForSeconds(0.25f);
        Myrigidbody.velocity.Normalize();
        yield return new WaitForSeconds(0.25f);
        Myrigidbody.velocity = Vector3.zero;
    }

    /// <summary>
    /// Pushes the car sideways after 0.01 seconds, with a force scaled by mass; a negative
    /// Direction pushes left.
    /// </summary>
    private IEnumerator Sideforce(float Direction)
    {
        yield return new WaitForSeconds(0.01f);
        Myrigidbody.AddForce(Myrigidbody.mass * Direction * Myrigidbody.transform.right);
    }

    private void Checkobstacles()
    {
        // Stores a point one unit above the car's position in pos.
        pos = transform.position;
        pos.y++;
    }

    private void Safetrack()
    {
    }

    public void Setwheelstatus(bool Enablestatus)
    {
        // Without a Rigidbody, for example between Resetcar and Resetnow, nothing here changes.
        if (GetComponent<Rigidbody>())
        {
            Isgrounded = true;
            FrontLeftWheel.GetComponent<WheelCollider>().enabled = Enablestatus;
            FrontRightWheel.GetComponent<WheelCollider>().enabled = Enablestatus;
            RearLeftWheel.GetComponent<WheelCollider>().enabled = Enablestatus;
            RearRightWheel.GetComponent<WheelCollider>().enabled = Enablestatus;
            float radius;
            // Disabled wheels also get a zero radius, and enabled ones 0.75.
            if (Enablestatus)
            {
                radius = 0.75f;
            }
            else
            {
                radius = 0f;
            }
            FrontLeftWheel.GetComponent<WheelCollider>().radius = radius;
            FrontRightWheel.GetComponent<WheelCollider>().radius = radius;
            RearLeftWheel.GetComponent<WheelCollider>().radius = radius;
            RearRightWheel.GetComponent<WheelCollider>().radius = radius;
            // All four wheels go on layer 14.
            FrontLeftWheel.gameObject.layer = 14;
            FrontRightWheel.gameObject.layer = 14;
            RearLeftWheel.gameObject.layer = 14;
            RearRightWheel.gameObject.layer = 14;
            // Collisions between layers 8 and 14 are turned off globally, for every object on
            // those layers, not just this car.
            Physics.IgnoreLayerCollision(8, 14, true);
        }
    }

    private void Setmass(int Massvalue)
    {
        if (GetComponent<Rigidbody>())
        {
            // The integer mass is stored as a float on each WheelCollider.
            FrontLeftWheel.GetComponent<WheelCollider>().mass = Massvalue;
            FrontRightWheel.GetComponent<WheelCollider>().mass = Massvalue;
            RearLeftWheel.GetComponent<WheelCollider>().mass = Massvalue;
            RearRightWheel.GetComponent<WheelCollider>().mass = Massvalue;
        }
    }

    private void Checksound(int Clipnumber, bool Looptype)
    {
    }

    public void Checkpassobjsounds(int Clipnumber)
    {
    }

    private void Hornnow()
    {
        // Passes clip number 3 on each horn tick that MoveAIenemyCar schedules.
        Checkpassobjsounds(3);
    }
}
