// Stand-in for the game engine (UnityEngine), which cannot be had here: the object model, plain
// enough for the project's scripts to run. It is not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Takes effect at the end of the frame, as in the engine.</summary>
        public static void Destroy(Object o) => Engine.destroying.Add(o);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Added();
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        /// <summary>As when the engine loads a scene: public arrays start empty, then Awake runs.</summary>
        internal void Added()
        {
            foreach (FieldInfo field in GetType().GetFields())
            {
                if (field.FieldType.IsArray && field.GetValue(this) == null)
                {
                    field.SetValue(this, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                }
            }
            Call("Awake");
        }

        /// <summary>Calls the script's method of that name, public or not, if it has one.</summary>
        internal void Call(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    /// <summary>Position and turn, relative to the parent; only the turn about the vertical axis is
    /// carried down to the children and used for directions.</summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public IEnumerator GetEnumerator() => children.GetEnumerator();

        public Vector3 position
        {
            get => parent ? parent.position + Turn(localPosition, parent.eulerAngles.y) : localPosition;
            set => localPosition = parent ? parent.InverseTransformPoint(value) : value;
        }

        public Vector3 eulerAngles
        {
            get => parent ? localEulerAngles + new Vector3(0f, parent.eulerAngles.y, 0f) : localEulerAngles;
            set => localEulerAngles = parent ? value - new Vector3(0f, parent.eulerAngles.y, 0f) : value;
        }

        public Vector3 forward => Turn(new Vector3(0f, 0f, 1f), eulerAngles.y);

        public Vector3 right => Turn(new Vector3(1f, 0f, 0f), eulerAngles.y);

        public Vector3 up => new Vector3(0f, 1f, 0f);

        public Vector3 InverseTransformPoint(Vector3 point) => Turn(point - position, -eulerAngles.y);

        /// <summary>Turns a vector clockwise, seen from above, about the vertical axis.</summary>
        private static Vector3 Turn(Vector3 v, float degrees)
        {
            float a = degrees * MathF.PI / 180f;
            return new Vector3(v.x * MathF.Cos(a) + v.z * MathF.Sin(a), v.y, v.z * MathF.Cos(a) - v.x * MathF.Sin(a));
        }
    }
}
