// Stand-in for the Unity engine (UnityEngine): the objects, components, scene, lifecycle and
// coroutines that the game's scripts call, and no more. It is not the engine; shared/engine.md
// lists the behaviour that it keeps. The frame loop that the engine would run is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

        public static T Instantiate<T>(T original) where T : Object => (T)Scene.Clone(original);

        public static void DestroyImmediate(Object obj) => Scene.Destroy(obj);

        public static T FindObjectOfType<T>() where T : Object => Scene.Find<T>();
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        readonly Transform _transform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, while a GameObject made with new in Unity
            // gets a plain Transform.
            _transform = new RectTransform();
            _transform.go = this;
            components.Add(_transform);
            Scene.roots.Add(_transform);
        }

        public Transform transform => _transform;
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            // Only a drop in activity is passed on here; Unity's SetActive(true) also runs
            // OnEnable at once.
            if (was && !activeInHierarchy) Scene.Deactivated(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            foreach (FieldInfo f in Scene.SerializedFields(type))
            {
                if (f.GetValue(c) != null) continue;
                Type ft = f.FieldType;
                if (ft == typeof(string)) f.SetValue(c, "");
                else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                else if (typeof(Events.UnityEventBase).IsAssignableFrom(ft) || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
                    f.SetValue(c, Activator.CreateInstance(ft));
            }
            // No Awake or OnEnable runs inside this call, unlike Unity, which runs them during
            // AddComponent on an active object.
            components.Add(c);
            return c;
        }

        /// <summary>Finds an active object by name, or by a path such as "a/b".</summary>
        public static GameObject Find(string name)
        {
            foreach (Transform t in Scene.ActiveTransforms())
            {
                string path = Scene.PathOf(t);
                if (t.name == name || path == name || path.EndsWith("/" + name)) return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // World position is the sum of the parents' offsets only; Unity also applies each
            // parent's rotation and scale.
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Transform parent => _parent;

        public void SetParent(Transform p)
        {
            bool was = go.activeInHierarchy;
            Vector3 world = position;
            if (_parent == null) Scene.roots.Remove(this); else _parent.children.Remove(this);
            _parent = p;
            if (p == null) Scene.roots.Add(this); else p.children.Add(this);
            position = world;
            if (was && !go.activeInHierarchy) Scene.Deactivated(go);
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Translate(Vector3 translation) { position = position + translation; }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started, enableCalled;

        public bool enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                // Setting true calls nothing here, while Unity calls OnEnable when a component on
                // an active object is enabled.
                if (!value && enableCalled) { enableCalled = false; Scene.Call(this, "OnDisable"); }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Scene.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) => Scene.invokes.Add(new Scene.Invocation { owner = this, method = methodName, due = Time.time + time, frame = Scene.frame });

        public static void print(object message) => Console.WriteLine(message);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal AsyncOperation waitOp;
        internal bool done;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        volatile bool _isDone;
        public bool isDone { get => _isDone; internal set => _isDone = value; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public class Canvas : Behaviour { }

    /// <summary>Plays nothing: marks itself playing and prints one line, so a console user hears it.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"[music] {name} playing");
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum RuntimePlatform { WindowsPlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Always LinuxPlayer here; Unity reports the platform that is actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        /// <summary>
        /// The size changes at once and fullscreen is ignored; Unity applies a resolution switch
        /// when the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        internal static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        /// <summary>max excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>max included.</summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        /// <summary>
        /// An empty list throws here on values[0], while Unity's Mathf.Max and Min return 0 for it.
        /// </summary>
        public static int Max(params int[] values) { int m = values[0]; foreach (int v in values) m = Math.Max(m, v); return m; }
        public static int Min(params int[] values) { int m = values[0]; foreach (int v in values) m = Math.Min(m, v); return m; }
        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
        public static bool Approximately(float a, float b) => Math.Abs(a - b) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Named by a script's using directive only.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Named by a script's using directive only.</summary>
    public class EventSystem : MonoBehaviour { }
}
