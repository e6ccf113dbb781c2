// Stand-in for the Unity engine (UnityEngine), not Unity itself: a plain replacement that holds
// only the members that the scripts in src/ call, plus the few that the host needs to run frames
// and to register scenes and assets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public enum KeyCode
    {
        Escape,
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, ((GameObject)(Object)original).transform.position, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = ((GameObject)(Object)original).Clone();
            copy.transform.position = position;
            Engine.Enable(copy);
            return (T)(Object)copy;
        }

        /// <summary>
        /// The components of type T on every active object of the scene, in creation order.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        // Every object of the loaded scene, children included, in creation order.
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// A new object of the scene; given typeof(RectTransform), its transform is a RectTransform.
        /// </summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Added(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This object first, then its children depth first; inactive objects are skipped.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            if (!activeInHierarchy)
            {
                return null;
            }
            return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            var behaviours = Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            var wasActive = behaviours.Select(b => b.gameObject.activeInHierarchy).ToList();
            activeSelf = value;
            for (int i = 0; i < behaviours.Count; i++)
            {
                if (!wasActive[i] && behaviours[i].gameObject.activeInHierarchy)
                {
                    Engine.Enable(behaviours[i]);
                }
                else if (wasActive[i] && !behaviours[i].gameObject.activeInHierarchy)
                {
                    Engine.Call(behaviours[i], "OnDisable");
                }
            }
        }

        /// <summary>
        /// Calls the named method on the components of this object only.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (var component in components.ToList())
            {
                var method = component.GetType().GetMethod(methodName, Engine.Flags, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    received = true;
                    Engine.Invoke(component, method);
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        /// <summary>
        /// A deep copy of this object, its components and its children, added to the scene; fields
        /// that point into the copied tree are pointed at the copy.
        /// </summary>
        internal GameObject Clone()
        {
            var map = new Dictionary<object, object>();
            var copy = CloneTree(map);
            copy.name = name + "(Clone)";
            copy.transform.parent_ = null;
            foreach (var component in copy.Tree().SelectMany(g => g.components))
            {
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(component);
                        if (value is Object && map.TryGetValue(value, out var mapped))
                        {
                            field.SetValue(component, mapped);
                        }
                    }
                }
            }
            return copy;
        }

        GameObject CloneTree(Dictionary<object, object> map)
        {
            var copy = (GameObject)MemberwiseClone();
            map[this] = copy;
            copy.components = components.Select(c => (Component)(map[c] = c.Copy(copy))).ToList();
            copy.transform = (Transform)map[transform];
            copy.transform.children = transform.children.Select(c => c.gameObject.CloneTree(map).transform).ToList();
            copy.transform.children.ForEach(c => c.parent_ = copy.transform);
            scene.Add(copy);
            return copy;
        }

        internal void RemoveFromScene() => scene.RemoveAll(g => Tree().Contains(g));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();

        internal virtual Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal Transform parent_;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        /// <summary>
        /// Setting it keeps the world position.
        /// </summary>
        public Transform parent
        {
            get => parent_;
            set
            {
                var worldPosition = position;
                parent_?.children.Remove(this);
                parent_ = value;
                value?.children.Add(this);
                position = worldPosition;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;
        internal bool destroyed;

        internal override Component Copy(GameObject owner)
        {
            var copy = (MonoBehaviour)base.Copy(owner);
            copy.awoken = copy.started = false;
            Engine.behaviours.Add(copy);
            return copy;
        }
    }

    /// <summary>
    /// The engine's player loop, run by the host: Awake and OnEnable when a behaviour becomes
    /// active, Start once before its first Update, Update each frame while its object is active,
    /// and the scene change at the end of the frame.
    /// </summary>
    public static class Engine
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static bool building;
        static readonly Dictionary<(Type, string), MethodInfo> lifeCycleMethods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Also for the host, to call a button's method as a script's.
        /// </summary>
        public static void Invoke(object target, MethodInfo method, params object[] arguments)
        {
            try
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
            catch (Exception e)
            {
                // As in Unity, an exception in a script is logged and the frame goes on.
                Debug.LogError(e);
            }
        }

        internal static void Call(MonoBehaviour behaviour, string methodName)
        {
            // Looked up once per script and name, as Update is called every frame.
            var key = (behaviour.GetType(), methodName);
            if (!lifeCycleMethods.TryGetValue(key, out var method))
            {
                method = lifeCycleMethods[key] = key.Item1.GetMethod(methodName, Flags, null, Type.EmptyTypes, null);
            }
            if (method != null)
            {
                Invoke(behaviour, method);
            }
        }

        static bool Live(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;

        internal static void Added(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (Live(behaviour))
            {
                Enable(behaviour);
            }
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (building)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            Call(behaviour, "OnEnable");
        }

        internal static void Enable(GameObject copy)
        {
            foreach (var behaviour in copy.Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(Live))
            {
                Enable(behaviour);
            }
        }

        /// <summary>
        /// Runs one frame; returns true when a scene was loaded at its end.
        /// </summary>
        public static bool RunFrame()
        {
            Time.time += Time.deltaTime;
            List<MonoBehaviour> due;
            while ((due = behaviours.Where(b => !b.started && Live(b)).ToList()).Count > 0)
            {
                foreach (var behaviour in due.Where(b => !b.started && Live(b)))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours.ToList().Where(b => b.started))
            {
                if (Live(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            return SceneManagement.SceneManager.LoadPending();
        }

        /// <summary>
        /// Builds a scene: its behaviours wake once every object is in place, as when Unity loads one.
        /// </summary>
        internal static void Build(Action build)
        {
            building = true;
            build();
            building = false;
            foreach (var behaviour in behaviours.ToList().Where(Live))
            {
                Enable(behaviour);
            }
        }

        internal static void Unload()
        {
            foreach (var behaviour in behaviours.ToList().Where(Live))
            {
                Call(behaviour, "OnDisable");
            }
            behaviours.ForEach(b => b.destroyed = true);
            behaviours.Clear();
            GameObject.scene.Clear();
        }

        /// <summary>
        /// A fresh start of the program: no scene, time 0, settings read again from their file.
        /// </summary>
        public static void Restart()
        {
            Unload();
            SceneManagement.SceneManager.Restart();
            Time.time = 0;
            Input.held.Clear();
            Application.quitRequested = false;
            Application.openedURL = null;
            PlayerPrefs.path = PlayerPrefs.path;
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;

        public static float time { get; internal set; }
    }

    public static class Input
    {
        // Keys held during the current frame, set by the host.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Screen
    {
        public static int width => 1920;

        public static int height => 1080;
    }

    public static class Application
    {
        // Recorded for the host to act on and show.
        public static bool quitRequested;
        public static string openedURL;

        public static void Quit() => quitRequested = true;

        public static void OpenURL(string url) => openedURL = url;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is exclusive.
        /// </summary>
        public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * (random.Next(0x1000001) / (float)0x1000000);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>
    /// Saved settings, kept in a file so that they survive a restart. The file's path is a setting:
    /// the PLAYERPREFS_PATH environment variable, else playerprefs.txt in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static string file = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";
        static Dictionary<string, object> values;

        /// <summary>
        /// Setting it reads the settings again from that file.
        /// </summary>
        public static string path
        {
            get => file;
            set
            {
                file = value;
                values = null;
            }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    foreach (var line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        var parts = line.Split('\t', 3);
                        values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                            : parts[0] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                    }
                }
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            File.WriteAllLines(file, values.Select(v => (v.Value is int ? "i" : v.Value is float ? "f" : "s") + "\t" + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
        }

        static T Get<T>(string key, T missing) => Values.TryGetValue(key, out var value) && value is T found ? found : missing;

        public static void SetInt(string key, int value) => Set(key, value);

        public static int GetInt(string key) => Get(key, 0);

        public static void SetFloat(string key, float value) => Set(key, value);

        public static float GetFloat(string key) => Get(key, 0f);

        public static void SetString(string key, string value) => Set(key, value);

        public static string GetString(string key) => Get(key, "");

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(file);
        }
    }

    /// <summary>
    /// Assets by path, registered by the host.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// The asset takes the last part of its path as its name, and leaves the scene.
        /// </summary>
        public static void Register(string path, Object asset)
        {
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            (asset as GameObject)?.RemoveFromScene();
            assets[path] = asset;
        }

        public static Object Load(string path) => assets.TryGetValue(path, out var asset) ? asset : null;

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return assets.Where(a => a.Key.StartsWith(path + "/") && systemTypeInstance.IsInstanceOfType(a.Value)).Select(a => a.Value).ToArray();
        }
    }

    public class Sprite : Object
    {
        public Bounds bounds;

        public Sprite(string name, float width, float height)
        {
            this.name = name;
            bounds.size = new Vector3(width, height, 0);
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        public float speed = 1f;
        public string state;

        public void Play(string stateName) => state = stateName;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool mute;
        float playedAt = float.NegativeInfinity;

        public void Play() => playedAt = Time.time;

        /// <summary>
        /// True for the clip's length of game time after Play.
        /// </summary>
        public bool isPlaying => clip != null && Time.time < playedAt + clip.length;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main => GameObject.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Pixels for an orthographic camera: its view is orthographicSize * 2 units high and as
        /// wide as the screen's aspect makes it, centred on the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var offset = position - transform.position;
            float pixelsPerUnit = Screen.height / (orthographicSize * 2f);
            return new Vector3(Screen.width / 2f + offset.x * pixelsPerUnit, Screen.height / 2f + offset.y * pixelsPerUnit, offset.z);
        }
    }
}
