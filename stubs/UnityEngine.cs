// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, and
// Engine, the host's part, which runs the behaviours, their Invokes and scene loads as Unity's
// player loop does, one call of Frame a frame on a game clock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time a frame advances; a power of two keeps the clock exact.</summary>
        public const float Step = 1f / 32;
        public static float Time;
        /// <summary>The host's builder for each scene name.</summary>
        public static readonly Dictionary<string, Action> Scenes = new();
        /// <summary>Every live object, in creation order.</summary>
        public static readonly List<GameObject> Objects = new();
        internal static readonly List<MonoBehaviour> Behaviours = new();
        internal static readonly List<(float time, MonoBehaviour target, string method)> Invokes = new();
        internal static string loading, active;

        public static void Run(float seconds)
        {
            for (float end = Time + seconds; Time < end;)
                Frame();
        }

        public static void Frame()
        {
            Time += Step;
            // Awake runs in the first frame after AddComponent in this stub; Unity runs it during
            // AddComponent on an active object.
            while (Behaviours.Any(b => !b.awoken && b.gameObject.activeInHierarchy))
                Each(b => !b.awoken, "Awake", b => b.awoken = true);
            Each(b => b.awoken && !b.started, "Start", b => b.started = true);
            Each(b => b.started, "Update");
            foreach (var due in Invokes.Where(i => i.time <= Time).OrderBy(i => i.time).ToList())
            {
                Invokes.Remove(due);
                due.target.Call(due.method);
            }
            Each(b => b.started, "LateUpdate");
            if (loading != null)
                Load();
        }

        /// <summary>Calls the method on each behaviour that is due, while its object is active in hierarchy.</summary>
        static void Each(Func<MonoBehaviour, bool> due, string method, Action<MonoBehaviour> mark = null)
        {
            foreach (var b in Behaviours.Where(due).ToList())
                if (b.gameObject.activeInHierarchy)
                {
                    mark?.Invoke(b);
                    // An exception from a message method leaves Frame here; Unity logs it and goes
                    // on with the other behaviours.
                    b.Call(method);
                }
        }

        static void Load()
        {
            active = loading;
            loading = null;
            Objects.RemoveAll(o => !o.Kept);
            Behaviours.RemoveAll(b => !b.gameObject.Kept);
            Invokes.RemoveAll(i => !i.target.gameObject.Kept);
            Scenes[active]();
        }
    }

    public class Object
    {
        public static T FindObjectOfType<T>() where T : Component =>
            Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        public string name;
        /// <summary>Stands in for the transform's parent: an object is active in hierarchy only with its parent.</summary>
        public GameObject parent;
        internal bool kept;
        readonly List<Component> components = new();

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);
        internal bool Kept => kept || parent != null && parent.Kept;

        /// <summary>
        /// This only sets the flag; Unity also calls OnEnable or OnDisable on the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>As Unity's serializer does for scene objects, public string fields start as "".</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.FieldType == typeof(string) && field.GetValue(component) == null)
                    field.SetValue(component, "");
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.Behaviours.Add(behaviour);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Invokes.Add((Engine.Time + time, this, methodName));

        public static void print(object message) => Console.Error.WriteLine(message);

        /// <summary>Calls a message method, whatever its visibility, as Unity does.</summary>
        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are lost when the process ends; Unity writes them to
        /// disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new();

        static T Get<T>(string key, T fallback) => values.TryGetValue(key, out var value) && value is T found ? found : fallback;

        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Random
    {
        static readonly System.Random source = new();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }

    public static class Application
    {
        /// <summary>
        /// Gives the entry assembly's version, which may be null; Unity gives the version set in
        /// Player Settings.
        /// </summary>
        public static string version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();

        /// <summary>
        /// Only records the value; no animation runs, unlike Unity's Animator.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioSource : Component
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true from then on; in Unity it turns false when a clip that does not
        /// loop finishes.
        /// </summary>
        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => Engine.loading = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.active };
    }
}
