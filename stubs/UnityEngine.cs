// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.Analytics,
// UnityEngine.Rendering): not Unity's code, only the members that the scripts and the start call.
// It runs the engine's part that the scripts rely on: objects that are active or not, the
// MonoBehaviour messages, coroutines on simulated time, and scenes that the start builds in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool aktiv = true;
        public GameObject parent;
        public string tag = "Untagged";

        /// <summary>
        /// The second parameter is a parent here; Unity's constructor takes component types in that
        /// place and sets parents through Transform.
        /// </summary>
        public GameObject(string name = "GameObject", GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            FrameLoop.objects.Add(this);
        }

        public bool activeSelf { get { return aktiv; } }
        public bool activeInHierarchy { get { return aktiv && (parent == null || parent.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } }
        public IEnumerable<Component> Components { get { return components; } }

        public void SetActive(bool value)
        {
            bool vorher = activeInHierarchy;
            aktiv = value;
            if (!vorher && activeInHierarchy)
            {
                FrameLoop.AwakeAll();
            }
            else if (vorher && !activeInHierarchy)
            {
                FrameLoop.StopInactiveCoroutines();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                FrameLoop.behaviours.Add(mb);
                FrameLoop.AwakeAll();
            }
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
            {
                if (c is T t) return t;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal float weckzeit;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!isActiveAndEnabled)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { routine = routine, owner = this };
            if (FrameLoop.Advance(c))
            {
                FrameLoop.coroutines.Add(c);
            }
            return c;
        }

        internal void Send(string message)
        {
            // A Start or Awake that returns IEnumerator is called, but its result is dropped;
            // Unity runs such a Start as a coroutine.
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length > 0) return;
            try
            {
                m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }

    /// <summary>
    /// Not Unity's API: the engine's frame loop on simulated time, driven by the start.
    /// </summary>
    public static class FrameLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
        private static int sceneToLoad = -1;
        private static bool loading;

        public static float time { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>The key is down during the next frame.</summary>
        public static void PressKey(KeyCode key) { keys.Add(key); }

        internal static bool IsDown(KeyCode key) { return pressedKeys.Contains(key); }

        internal static void RequestScene(int index) { sceneToLoad = index; }

        /// <summary>One frame: Start, Update, coroutines, then a scene that was asked for is loaded.</summary>
        public static void Step(float deltaTime)
        {
            time += deltaTime;
            pressedKeys.Clear();
            pressedKeys.UnionWith(keys);
            keys.Clear();
            foreach (var mb in behaviours.ToArray())
            {
                if (mb.isActiveAndEnabled && !mb.started)
                {
                    mb.started = true;
                    mb.Send("Start");
                }
            }
            foreach (var mb in behaviours.ToArray())
            {
                if (mb.isActiveAndEnabled && mb.started)
                {
                    mb.Send("Update");
                }
            }
            foreach (var c in coroutines.ToArray())
            {
                if (coroutines.Contains(c) && c.weckzeit <= time && !Advance(c))
                {
                    coroutines.Remove(c);
                }
            }
            if (sceneToLoad >= 0)
            {
                int index = sceneToLoad;
                sceneToLoad = -1;
                LoadNow(index);
            }
        }

        /// <summary>Ends the scene's objects and builds the scene registered under the index.</summary>
        public static void LoadNow(int index)
        {
            foreach (var mb in behaviours.ToArray())
            {
                // OnDestroy goes to every script, including those that never woke, whereas Unity
                // calls it only on objects that have been active.
                mb.Send("OnDestroy");
            }
            behaviours.Clear();
            coroutines.Clear();
            objects.Clear();
            loading = true;
            try
            {
                scenes[index]();
            }
            finally
            {
                loading = false;
            }
            AwakeAll();
        }

        internal static void AwakeAll()
        {
            if (loading) return;
            foreach (var mb in behaviours.ToArray())
            {
                if (!mb.awoken && mb.gameObject.activeInHierarchy)
                {
                    mb.awoken = true;
                    mb.Send("Awake");
                }
            }
        }

        internal static void StopInactiveCoroutines()
        {
            coroutines.RemoveAll(c => !c.owner.isActiveAndEnabled);
        }

        // runs a coroutine to its next yield; false when it has ended
        internal static bool Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            var warten = c.routine.Current as WaitForSeconds;
            c.weckzeit = warten == null ? time : time + warten.seconds;
            return true;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return Dot(d, d) < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
    }

    public struct Rect
    {
        public float width;
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class Canvas : Behaviour { }
    public class Camera : Behaviour { }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
        /// <summary>
        /// The width here always equals sizeDelta.x; in Unity that holds only when the anchors
        /// coincide.
        /// </summary>
        public Rect rect { get { return new Rect { width = sizeDelta.x }; } }
    }

    public enum SystemLanguage { English, German }
    public enum RuntimePlatform { Android }
    public enum ScreenOrientation { Portrait, LandscapeRight }
    public enum KeyCode { Escape }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
                // The language comes from LANG: a value starting with de gives German and anything
                // else gives English, while Unity reports the device's language from its full
                // list.
                return lang.StartsWith("de") ? SystemLanguage.German : SystemLanguage.English;
            }
        }
        /// <summary>
        /// Always Android here, unlike Unity, which reports the platform it is running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Only sets QuitRequested, which ends the session's loops, whereas Unity closes the
        /// player.
        /// </summary>
        public static void Quit() { FrameLoop.QuitRequested = true; }
        /// <summary>
        /// Only logs the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return FrameLoop.IsDown(key); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only and lost when the process ends, unlike Unity, which
        /// stores them on the device.
        /// </summary>
        private static readonly Dictionary<string, int> werte = new Dictionary<string, int>();
        public static int GetInt(string key) { return werte.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { werte[key] = value; }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Only logs the level; Unity switches the quality level.
        /// </summary>
        public static void SetQualityLevel(int index) { Debug.Log("QualityLevel " + index); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are fixed values, whereas Unity reports the device's own.
        /// </summary>
        public static int graphicsMemorySize { get { return 2048; } }
        public static int maxTextureSize { get { return 8192; } }
        public static int processorFrequency { get { return 2000; } }
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.OpenGLES3; } }
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception e) { Console.Error.WriteLine(e); }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType { OpenGLES2, OpenGLES3 }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { FrameLoop.RequestScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) { CustomEvent(customEventName, null); }

        /// <summary>
        /// Only logs the event and its data; Unity's Analytics sends them to its service.
        /// </summary>
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string s = "Analytics " + customEventName;
            if (eventData != null)
            {
                foreach (var e in eventData) s += " " + e.Key + "=" + e.Value;
            }
            Debug.Log(s);
        }
    }
}
