// Stand-in for the Unity engine: only the members that the scripts of src/ and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => PlayerLoop.calls.Add((this, methodName, PlayerLoop.time + time));

        // Engine messages are the scripts' own methods, public or private, found by name.
        internal void Send(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.behaviours.Add(behaviour);
                behaviour.Send("Awake");
                if (activeInHierarchy) behaviour.Send("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This stub sends no OnDisable when deactivating, whereas Unity calls OnDisable on enabled
        /// scripts. On activation it sends OnEnable only to this object's own scripts, not to its
        /// children's as Unity does.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy)
                foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Send("OnEnable");
        }
    }

    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour target, string methodName, double due)> calls = new List<(MonoBehaviour, string, double)>();
        internal static double time;

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var behaviour in behaviours.ToArray())
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            foreach (var behaviour in behaviours.ToArray())
                if (behaviour.started && behaviour.gameObject.activeInHierarchy) behaviour.Send("Update");
            foreach (var call in calls.ToArray())
                if (call.due <= time)
                {
                    calls.Remove(call);
                    call.target.Send(call.methodName);
                }
            Input.pressed.Clear();
        }
    }

    public static class Input
    {
        internal static readonly HashSet<string> pressed = new HashSet<string>();

        public static void Press(string buttonName) => pressed.Add(buttonName);

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public void Normalize()
        {
            float length = magnitude;
            // Only a zero length gives the zero vector here, while Unity's Normalize also zeroes
            // vectors shorter than about 1e-5.
            this = length > 0 ? new Vector3(x / length, y / length, z / length) : new Vector3();
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 point;
                do point = new Vector3(Next(), Next(), Next());
                while (point.magnitude > 1);
                return point;
            }
        }

        static float Next() => (float)(random.NextDouble() * 2 - 1);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material[] materials;
    }

    public class GUIText : Component { }

    public class AudioClip : Object { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
