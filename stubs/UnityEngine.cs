// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts, the
// example and the tests call, and a player loop that plays the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object exists) => exists is not null;

        /// <summary>
        /// Puts a copy of original, with copies of its components and their field values, into
        /// the scene at position.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components)
            {
                copy.Attach((Component)component.MemberwiseClone());
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public readonly Transform transform = new Transform();

        /// <summary>
        /// inScene false makes a prefab: Find doesn't see it and the player loop doesn't run it.
        /// </summary>
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            if (inScene) PlayerLoop.scene.Add(this);
        }

        public static GameObject Find(string name) => PlayerLoop.scene.FirstOrDefault(o => o.name == name);

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var half = angle * MathF.PI / 360f;
            var scale = MathF.Sin(half) / axis.magnitude;
            return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        /// <summary>Turns point by q, as q * point * conjugate(q).</summary>
        public static Vector3 operator *(Quaternion q, Vector3 point)
        {
            var turned = q * new Quaternion(point.x, point.y, point.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }
    }

    public static class Time
    {
        /// <summary>Every frame of the player loop is one fixed step of Unity's default 0.02 s.</summary>
        public static float deltaTime => 0.02f;
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void Step()
        {
            frameCount++;
            time += deltaTime;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>A whole number from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Plays Unity's player loop: a frame calls Start on every script in the scene that has not
    /// started, then FixedUpdate, then Update, found by name as Unity does.
    /// </summary>
    public static class PlayerLoop
    {
        /// <summary>The objects in the scene, in the order they were made.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        public static void Start()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
        }

        public static void Run(int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                Time.Step();
                Start();
                var scripts = Scripts();
                foreach (var script in scripts) Call(script, "FixedUpdate");
                foreach (var script in scripts) Call(script, "Update");
            }
        }

        static List<MonoBehaviour> Scripts() => scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static void Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    /// <summary>Has no scenes to open: a load prints the scene's name and which call asked for it.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Console.WriteLine("LoadScene: " + sceneName);

        public static void LoadSceneAsync(string sceneName) => Console.WriteLine("LoadSceneAsync: " + sceneName);
    }
}

namespace UnityEngine.EventSystems
{
    public class StandaloneInputModule : MonoBehaviour { }
}
