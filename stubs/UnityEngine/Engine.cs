// Plain stand-in of the Unity engine (UnityEngine), not the engine: the player loop, scenes, time,
// settings and input. The host (the example or a test) gives the build list and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the engine: the build list, scene loading and the frames.</summary>
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject> ();
        internal static readonly List<(float due, MonoBehaviour target, string method)> timers = new List<(float, MonoBehaviour, string)> ();
        internal static bool loading;
        static (string name, Action make)[] buildList = new (string, Action)[0];

        /// <summary>The scenes by build index, each with the code that makes its objects and sets their fields.</summary>
        public static void SetBuildList (params (string name, Action make)[] scenes)
        {
            buildList = scenes;
        }

        /// <summary>Forgets every object and timer, as a new start of the player does.</summary>
        public static void Reset ()
        {
            foreach (var g in objects) {
                g.destroyed = true;
                g.components.ForEach (c => c.destroyed = true);
            }
            objects.Clear ();
            timers.Clear ();
            Gizmos.cubes.Clear ();
            Time.time = 0;
            Time.timeScale = 1;
        }

        /// <summary>
        /// Runs at once, inside the caller: objects that are not kept are destroyed and the new
        /// scene is built before the caller's next line. Unity instead loads a scene at the end of
        /// the frame, so code after its call still runs in the old scene.
        /// </summary>
        internal static void LoadScene (int index)
        {
            foreach (var g in objects.ToList ().Where (g => !g.destroyed && !Kept (g))) {
                Object.Destroy (g);
            }
            Application.loadedLevel = index;
            Application.loadedLevelName = buildList[index].name;
            Console.WriteLine ("[scene " + index + " " + buildList[index].name + "]");
            int first = objects.Count;
            loading = true;
            try {
                buildList[index].make ();
            } finally {
                loading = false;
            }
            foreach (var g in objects.Skip (first).ToList ().Where (g => g.activeInHierarchy)) {
                g.components.ToList ().ForEach (Wake);
            }
        }

        internal static int IndexOf (string sceneName) => Array.FindIndex (buildList, s => s.name == sceneName);

        static bool Kept (GameObject g)
        {
            for (var t = g.transform; t is not null; t = t.parent) {
                if (t.gameObject.keep) return true;
            }
            return false;
        }

        /// <summary>Runs one frame of the given length: Start where due, Update, then the game time moves on, the
        /// Invoke timers due by then fire, and LateUpdate runs.</summary>
        public static void Frame (float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Run ("Start", mb => !mb.started, mb => mb.started = true);
            Run ("Update", mb => mb.started, null);
            Time.time += Time.deltaTime;
            while (timers.Any (t => t.due <= Time.time)) {
                var timer = timers.First (t => t.due == timers.Min (m => m.due));
                timers.Remove (timer);
                if (!timer.target.destroyed) Call (timer.target, timer.method);
            }
            Run ("LateUpdate", mb => mb.started, null);
            Input.touches = new Touch[0];
            Input.keysDown.Clear ();
        }

        static void Run (string method, Func<MonoBehaviour, bool> due, Action<MonoBehaviour> before)
        {
            var scripts = objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
            foreach (var mb in scripts.Where (mb => due (mb))) {
                if (mb.destroyed || !mb.awoken || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                before?.Invoke (mb);
                Call (mb, method);
            }
        }

        /// <summary>Awake once, then OnEnable, for a script whose object has become active.</summary>
        internal static void Wake (Component c)
        {
            if (c is not MonoBehaviour mb || mb.destroyed) return;
            if (!mb.awoken) {
                mb.awoken = true;
                Call (mb, "Awake");
            }
            if (!mb.destroyed && mb.enabled) Call (mb, "OnEnable");
        }

        internal static void Enable (GameObject g, bool active)
        {
            if (loading) return;
            foreach (var c in g.components.ToList ()) {
                if (active) Wake (c);
                else if (c is MonoBehaviour { awoken: true, enabled: true }) Call (c, "OnDisable");
            }
        }

        internal static void Call (Component c, string method, params object[] args)
        {
            var m = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == args.Length);
            m?.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        /// <summary>
        /// A fixed value in this stub, whereas Unity reports the bundle identifier set in the
        /// player settings.
        /// </summary>
        public static string identifier = "com.example.racegame";
        public static string openedURL;
        public static bool quitRequested;

        public static void LoadLevel (int index) => EngineHost.LoadScene (index);

        /// <summary>
        /// Only prints and records the URL, whereas Unity hands it to the platform to open.
        /// </summary>
        public static void OpenURL (string url)
        {
            Console.WriteLine ("[open " + url + "]");
            openedURL = url;
        }

        /// <summary>
        /// Only prints and sets the flag, so the player keeps running, unlike Unity, which closes
        /// the application outside the editor.
        /// </summary>
        public static void Quit ()
        {
            Console.WriteLine ("[quit]");
            quitRequested = true;
        }
    }

    /// <summary>Kept in memory: 0 and "" for a missing key.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

        public static int GetInt (string key) => prefs.TryGetValue (key, out var v) && v is int i ? i : 0;
        public static string GetString (string key) => prefs.TryGetValue (key, out var v) && v is string s ? s : "";
        public static void SetInt (string key, int value) => prefs[key] = value;
        public static void SetString (string key, string value) => prefs[key] = value;
        public static void DeleteAll () => prefs.Clear ();
    }

    /// <summary>The touches and keys that the host sets for the next frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

        public static int touchCount => touches.Length;
        public static Touch GetTouch (int index) => touches[index];
        public static bool GetKeyDown (KeyCode key) => keysDown.Contains (key);
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public enum TouchPhase { Began, Moved }

    public enum KeyCode { Escape = 27 }

    public static class Debug
    {
        public static void Log (object message) => Console.WriteLine (message);
        public static void LogWarning (object message) => Console.WriteLine ("Warning: " + message);
        public static void LogError (object message) => Console.WriteLine ("Error: " + message);
    }

    public static class Screen
    {
        public static int sleepTimeout;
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
        /// <summary>
        /// A name missing from the build list gives index -1, which throws here, whereas Unity logs
        /// an error and loads nothing.
        /// </summary>
        public static void LoadScene (string sceneName) => EngineHost.LoadScene (EngineHost.IndexOf (sceneName));

        public static Scene GetActiveScene () => new Scene { name = Application.loadedLevelName };
    }
}
