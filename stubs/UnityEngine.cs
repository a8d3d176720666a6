/*
 * Stand-in for the Unity engine (UnityEngine), not the engine itself: only the members that the
 * game's scripts call, and a Host that does the engine's part of a frame (Start, Update, coroutines,
 * scene loads) and delivers collisions, so that the scripts run outside Unity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object FindObjectOfType(Type type)
        {
            return Host.Live().FirstOrDefault(type.IsInstanceOfType);
        }

        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            return new GameObject(source.name + "(Clone)") { tag = source.tag };
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) Host.objects.Remove(gameObject);
            else if (obj is Component component) component.gameObject.components.Remove(component);
        }

        // The delay is a clip's length, and a blank clip has none, so the object goes at once.
        public static void Destroy(Object obj, float t)
        {
            Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene) Host.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // As in Unity, the routine runs to its first yield at once, then a step each frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Host.coroutines.Add((this, routine));
        }
    }

    // What Unity does around the scripts: the host (the example or a test) builds a scene's objects,
    // then runs frames and delivers collisions through this class.
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static string scene;

        // Starts afresh in the named scene, with no objects, routines or loads left from before.
        public static void Reset(string sceneName)
        {
            objects.Clear();
            coroutines.Clear();
            loading.Clear();
            scene = sceneName;
        }

        internal static IEnumerable<Component> Live()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
        }

        static bool Alive(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeSelf && objects.Contains(script.gameObject)
                && script.gameObject.components.Contains(script);
        }

        static void Call(MonoBehaviour script, string method, params object[] arguments)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        // One frame: Start for the scripts not yet started, Update for each, a step of each
        // coroutine begun before this frame, then a step of each scene that loads asynchronously.
        public static void RunFrame()
        {
            List<MonoBehaviour> scripts = Live().OfType<MonoBehaviour>().ToList();
            var routines = coroutines.ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && Alive(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(Alive)) Call(script, "Update");
            foreach (var coroutine in routines.Where(coroutines.Contains))
            {
                if (!Alive(coroutine.owner) || !coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
            }
            foreach (AsyncOperation operation in loading.ToList()) operation.Step();
        }

        // A contact as Unity's physics delivers it: only between two live objects with enabled
        // colliders, to OnCollisionEnter2D of the scripts on both, each told of the other.
        public static void Collide(GameObject a, GameObject b)
        {
            bool touching(GameObject o) => o.activeSelf && objects.Contains(o) && o.GetComponent<Collider2D>()?.enabled == true;
            if (!touching(a) || !touching(b)) return;
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                foreach (MonoBehaviour script in self.components.OfType<MonoBehaviour>().Where(Alive).ToList())
                    Call(script, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector2
    {
        public float x, y;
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

        public Vector3(float x, float y) : this(x, y, 0f) { }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    // The host sets the mouse, the touches and the screen.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Application
    {
        // A folder on this machine, set by the host.
        public static string persistentDataPath;
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main => (Camera)FindObjectOfType(typeof(Camera));
    }

    // There is no art here: every asset is a blank placeholder of the name asked for, a sprite, or
    // an object outside the scene for Instantiate to copy.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }

        public static Object Load(string path)
        {
            return new GameObject(path, false);
        }
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    // A blank clip; the source remembers that it played.
    public class AudioSource : Behaviour
    {
        public AudioClip clip = new AudioClip();
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    // A scene load that reaches 0.9 over three frames and then loads the scene, as Unity's does.
    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        readonly string sceneName;

        internal AsyncOperation(string sceneName)
        {
            this.sceneName = sceneName;
        }

        internal void Step()
        {
            if (progress < 0.9f)
            {
                progress = Math.Min(0.9f, progress + 0.3f);
                return;
            }
            Host.loading.Remove(this);
            SceneManagement.SceneManager.LoadScene(sceneName);
            progress = 1f;
            isDone = true;
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0f, 1f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
