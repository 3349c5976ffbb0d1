// Stand-in for the Unity engine's own loop, which no script calls: the scene list, script life
// (Awake, OnEnable, Start, Update, Invoke), mouse and key input, 2D trigger contacts, Destroy at
// the end of the frame and scene loads. The player (the start) drives it through this class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal struct Pending { public MonoBehaviour script; public string method; public float due; public long order; }

        public const float Step = 0.02f;
        // How each scene is built; the player fills it in.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static Action<string> Output = Console.WriteLine;
        public static int Exceptions;
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static long invokeCount, frames;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string sceneToLoad;
        static bool loading;
        static GameObject pressed;
        static bool pressPending, releasePending;

        public static IEnumerable<GameObject> Roots
        {
            get { return scene.Where(go => go.transform.parent == null).ToList(); }
        }

        public static void Log(string line) { Output(line); }

        // Starts afresh on the named scene.
        public static void Start(string sceneName)
        {
            frames = 0;
            Exceptions = 0;
            QuitRequested = false;
            keysDown.Clear();
            pressed = null;
            pressPending = releasePending = false;
            Load(sceneName);
        }

        // Takes a prefab out of the scene: it stays unseen until a script instantiates it.
        public static void Prefab(GameObject go)
        {
            scene.Remove(go);
            foreach (var child in go.transform.children) Prefab(child.gameObject);
        }

        internal static void LoadScene(string sceneName) { sceneToLoad = sceneName; }

        static void Load(string sceneName)
        {
            // Objects are dropped without any OnDisable or OnDestroy call, unlike Unity, which
            // sends those when a scene is unloaded.
            foreach (var go in scene) go.destroyed = true;
            scene.Clear();
            invokes.Clear();
            contacts.Clear();
            Log("scene: " + sceneName);
            loading = true;
            Scenes[sceneName]();
            loading = false;
            foreach (var go in scene.ToList())
                foreach (var script in go.components.OfType<MonoBehaviour>().ToList())
                    if (!script.awoken && go.activeInHierarchy) Wake(script);
        }

        internal static void Activate(GameObject go)
        {
            if (loading) return;
            foreach (var script in go.components.OfType<MonoBehaviour>().ToList())
                if (go.activeInHierarchy) Wake(script);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Activate(child.gameObject);
        }

        internal static void Wake(MonoBehaviour script)
        {
            if (loading) return;
            if (!script.awoken)
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            Call(script, "OnEnable");
        }

        // Sends a message to a script; an exception is printed with its stack trace and the frame goes on.
        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            var key = (script.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Guard(() => m.Invoke(script, args));
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exceptions++;
                Log("Exception: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
            }
        }

        static bool Clickable(GameObject go)
        {
            return go.activeInHierarchy && (go.GetComponent<UI.Button>() != null || go.components.OfType<Collider2D>().Any(c => c.enabled));
        }

        // The mouse goes down on the object; its scripts get OnMouseDown in the next frame.
        public static bool Press(GameObject go)
        {
            if (!Clickable(go)) return false;
            MoveMouse(go.transform.position);
            pressed = go;
            pressPending = true;
            return true;
        }

        // The mouse comes up; the object pressed gets OnMouseUp, a UI button its click.
        public static void Release()
        {
            if (pressed != null) releasePending = true;
        }

        public static void MoveMouse(Vector3 world)
        {
            Input.mousePosition = Camera.main != null ? Camera.main.WorldToScreenPoint(world) : world;
        }

        public static void KeyDown(KeyCode key) { keysDown.Add(key); }

        public static void Frame()
        {
            frames++;
            Time.deltaTime = Step;
            Time.time = frames * Step;
            foreach (var script in Live()) StartOnce(script);
            if (pressPending)
            {
                pressPending = false;
                // OnMouseDown goes to every script on the pressed object, even one whose only
                // clickable part is a UI Button, unlike Unity, which sends it only to objects with
                // a collider.
                Send(pressed, "OnMouseDown");
                var button = pressed.GetComponent<UI.Button>();
                if (button != null && button.onPress != null) Guard(button.onPress);
            }
            if (releasePending)
            {
                releasePending = false;
                var button = pressed.GetComponent<UI.Button>();
                if (pressed.activeInHierarchy)
                {
                    Send(pressed, "OnMouseUp");
                    if (button != null && button.onClick != null) Guard(button.onClick);
                }
                pressed = null;
            }
            foreach (var script in Live())
            {
                if (!script.gameObject.activeInHierarchy) continue;
                StartOnce(script);
                Call(script, "Update");
            }
            var due = invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ThenBy(p => p.order).ToList();
            invokes.RemoveAll(p => p.due <= Time.time);
            foreach (var p in due) if (!p.script.gameObject.destroyed) Call(p.script, p.method);
            Triggers();
            keysDown.Clear();
            foreach (var go in destroyQueue.ToList()) DestroyNow(go);
            destroyQueue.Clear();
            if (sceneToLoad != null)
            {
                var name = sceneToLoad;
                sceneToLoad = null;
                Load(name);
            }
        }

        // Start runs once, before the script's first Update.
        static void StartOnce(MonoBehaviour script)
        {
            if (script.started) return;
            script.started = true;
            Call(script, "Start");
        }

        static List<MonoBehaviour> Live()
        {
            return scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(GameObject go, string method)
        {
            foreach (var script in go.components.OfType<MonoBehaviour>().ToList()) Call(script, method);
        }

        // A body (Rigidbody2D and BoxCollider2D) that starts to overlap an enabled collider gets OnTriggerEnter2D.
        static void Triggers()
        {
            var colliders = scene.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            foreach (var body in colliders.Where(c => c.GetComponent<Rigidbody2D>() != null))
                foreach (var other in colliders)
                    if (other.gameObject != body.gameObject && body.Overlaps(other))
                    {
                        now.Add((body.gameObject, other.gameObject));
                        if (!contacts.Contains((body.gameObject, other.gameObject)))
                            foreach (var script in body.gameObject.components.OfType<MonoBehaviour>().ToList())
                                if (body.gameObject.activeInHierarchy) Call(script, "OnTriggerEnter2D", other);
                    }
            contacts = now;
        }

        static void DestroyNow(GameObject go)
        {
            // No OnDisable or OnDestroy is called, unlike Unity, which sends them to the destroyed
            // object's scripts.
            go.destroyed = true;
            scene.Remove(go);
            invokes.RemoveAll(p => p.script.gameObject == go);
            if (go.transform.parent != null) go.transform.SetParent(null);
            foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
        }
    }
}
