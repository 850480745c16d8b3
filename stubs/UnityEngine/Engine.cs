// Stand-in for the game engine (UnityEngine), which cannot be had here: the frame loop that the
// host side (the example, the tests) steps, and the engine's small static services.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> destroying = new List<Object>();
        private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        internal static List<T> All<T>() where T : Component => objects.SelectMany(o => o.components).OfType<T>().ToList();

        /// <summary>A new, empty scene, as when the engine loads one.</summary>
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            touching.Clear();
        }

        /// <summary>One frame: Start for new scripts, time advances, bodies move, trigger and
        /// collision messages go out, due invokes run, LateUpdate runs, destroyed objects go.</summary>
        public static void Step()
        {
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            Time.time += Time.deltaTime;
            foreach (Rigidbody body in All<Rigidbody>())
            {
                body.Move(Time.deltaTime);
                SendContacts(body);
            }
            foreach (Invocation call in invokes.ToList())
            {
                if (call.due > Time.time || !invokes.Contains(call))
                {
                    continue;
                }
                if (call.repeat > 0f)
                {
                    call.due += call.repeat;
                }
                else
                {
                    invokes.Remove(call);
                }
                if (call.target)
                {
                    call.target.Call(call.method);
                }
            }
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>().Where(b => b.enabled))
            {
                behaviour.Call("LateUpdate");
            }
            Input.down.Clear();
            foreach (Object o in destroying)
            {
                o.destroyed = true;
                (o as Component)?.gameObject.components.Remove((Component)o);
            }
            destroying.Clear();
        }

        /// <summary>Tells the scripts on a body's object of each sphere its own sphere has begun to touch.</summary>
        private static void SendContacts(Rigidbody body)
        {
            SphereCollider own = body.GetComponent<SphereCollider>();
            if (!own)
            {
                return;
            }
            foreach (SphereCollider other in All<SphereCollider>())
            {
                if (other.gameObject == body.gameObject || !other.enabled ||
                    Vector3.Distance(own.transform.position, other.transform.position) >= own.radius + other.radius)
                {
                    touching.Remove((own, other));
                }
                else if (touching.Add((own, other)))
                {
                    foreach (MonoBehaviour behaviour in body.gameObject.components.OfType<MonoBehaviour>().ToList())
                    {
                        if (own.isTrigger || other.isTrigger)
                        {
                            behaviour.Call("OnTriggerEnter", other);
                        }
                        else
                        {
                            behaviour.Call("OnCollisionEnter", new Collision { transform = other.transform });
                        }
                    }
                }
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 0.02f;
        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>Host side: the key is down during the next frame.</summary>
        public static void Press(KeyCode key) => down.Add(key);
    }

    public static class Random
    {
        private static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        /// <summary>The shortest turn from current to target, in degrees from -180 to 180.</summary>
        public static float DeltaAngle(float current, float target)
        {
            float delta = ((target - current) % 360f + 360f) % 360f;
            return delta > 180f ? delta - 360f : delta;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
