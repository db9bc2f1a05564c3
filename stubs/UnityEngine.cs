// A stand-in for the Unity engine, not Unity: the members that the game's scripts call, and the engine's own
// part (Engine) for the start to drive. No physics simulation and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    /// <summary>
    /// Only a null reference gives false in this stub, unlike Unity, where a destroyed object also
    /// compares as false.
    /// </summary>
    public class Object { public static implicit operator bool(Object o) => o != null; }

    public class Sprite : Object { public string name; }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            transform.parent = parent?.transform;
            parent?.transform.children.Add(transform);
            sceneObjects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

        public void SetActive(bool value) => activeSelf = value;
        public static GameObject Find(string name) => sceneObjects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(s, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        /// <summary>
        /// Inactive children are searched too in this stub, unlike Unity, whose default skips
        /// inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1);
        public Vector3 position;
        public Transform GetChild(int index) => children[index];
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    }

    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class Collider2D : Component { public bool isTrigger; }

    public struct ContactPoint2D { public Vector2 normal; }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;
    }

    public class SpriteRenderer : Component { public Sprite sprite; }

    public class Animator : Component
    {
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

        // 100 screen pixels a world unit, the screen's origin at the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(transform.position.x + p.x / 100, transform.position.y + p.y / 100);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);

        public static Vector2 Reflect(Vector2 inDirection, Vector2 inNormal)
        {
            float dot = 2 * (inDirection.x * inNormal.x + inDirection.y * inNormal.y);
            return new Vector2(inDirection.x - dot * inNormal.x, inDirection.y - dot * inNormal.y);
        }

        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y;
        public Vector3(float x, float y) => (this.x, this.y) = (x, y);
        public static Vector3 operator /(Vector3 v, float d) => new Vector3(v.x / d, v.y / d);
    }

    public enum KeyCode { R }

    public static class Input
    {
        internal static readonly HashSet<string> down = new HashSet<string>();
        public static Vector3 mousePosition;

        // A button or key down for the next frame.
        public static void Press(string name) => down.Add(name);

        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run here, unlike Unity, which keeps them between
        /// sessions.
        /// </summary>
        static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
        public static int GetInt(string key) => prefs.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        public static bool quit;
        /// <summary>
        /// Only a flag is set in this stub, for tests to read; in Unity the call closes the player.
        /// </summary>
        public static void Quit() => quit = true;
    }

    // The engine's own part, for the start to drive.
    public static class Engine
    {
        static readonly List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();
        static float time;

        // The old scene is gone; the start builds the new one.
        internal static void NewScene()
        {
            GameObject.sceneObjects.Clear();
            routines.Clear();
        }

        // Sets a script's serialized field, as a scene file does.
        public static void Set(object script, string field, object value) =>
            script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

        // Start once, then Update, on the scripts of active objects; then the coroutines that are due.
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = GameObject.sceneObjects.Where(o => o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            foreach (MonoBehaviour s in scripts)
                Call(s, "Update");
            // Coroutines keep running here after their object is deactivated, unlike Unity, which
            // stops them.
            foreach (var r in routines.Where(r => r.at <= time).ToList())
            {
                routines.Remove(r);
                Resume(r.routine);
            }
            Input.down.Clear();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component { }

    public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        static Scene active;
        /// <summary>
        /// The old scene is cleared at once and nothing is built in this stub, unlike Unity, which
        /// finishes loading on a later frame and creates the scene's objects itself.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Engine.NewScene();
        }
        public static Scene GetActiveScene() => active;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component { public string text; }
}
