// Stand-in for the Unity engine (not Unity itself): the frame loop, scene loading and messages,
// driven by a host program instead of the real player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }
        class Routine { public IEnumerator body; public float due; }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<(Collider a, Collider b)> overlaps = new List<(Collider, Collider)>();
        public static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingLevel;

        /// <summary>Unloads the current scene and builds the named one, as a scene file would.</summary>
        public static bool Load(string name)
        {
            if (name == null || !scenes.TryGetValue(name, out Action build))
            {
                Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return false;
            }
            objects.Clear(); overlaps.Clear(); invokes.Clear(); routines.Clear();
            Application.loadedLevelName = name;
            build();
            Console.WriteLine("[scene " + name + "]");
            return true;
        }

        /// <summary>One frame: Awake/Start, FixedUpdate and physics messages, Update, coroutines, invokes, LateUpdate, OnGUI.</summary>
        public static void Frame()
        {
            foreach (MonoBehaviour b in Live()) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            foreach (MonoBehaviour b in Live()) if (!b.started)
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator start) StartCoroutine(start);
                }
            Send("FixedUpdate");
            // Bodies only drift by velocity times deltaTime here. Unity's physics would also apply
            // gravity, forces, joints and contacts.
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy && o.GetComponent<Rigidbody>() is Rigidbody body)
                    o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
            foreach (var (a, b) in overlaps.ToArray()) Touching(a, b, "OnTriggerStay");
            Send("Update");
            foreach (Routine r in routines.ToArray())
                if (routines.Contains(r) && Time.time >= r.due - 0.0001f) Step(r);
            foreach (Invocation i in invokes.ToArray())
                while (invokes.Contains(i) && Time.time >= i.due - 0.0001f) { i.due += i.rate; Call(i.owner, i.method); }
            Send("LateUpdate");
            GUI.drawn.Clear();
            Send("OnGUI");
            Time.time += Time.deltaTime;
            if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load(level); }
        }

        /// <summary>Sends a physics message to the scripts of both objects, each told of the other's collider.</summary>
        public static void Touching(Collider a, Collider b, string message)
        {
            if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) return;
            object Of(Collider other) => message == "OnCollisionEnter" ? new Collision { collider = other } : other;
            foreach (MonoBehaviour s in Scripts(a.gameObject)) Call(s, message, Of(b));
            foreach (MonoBehaviour s in Scripts(b.gameObject)) Call(s, message, Of(a));
        }

        public static void Reset()
        {
            objects.Clear(); overlaps.Clear(); invokes.Clear(); routines.Clear(); pendingLevel = null;
            PlayerPrefs.values.Clear(); Input.Clear(); GUI.drawn.Clear();
            Time.time = 0; Application.platform = RuntimePlatform.Android; Screen.width = 1280; Screen.height = 720;
        }

        internal static Coroutine StartCoroutine(IEnumerator body)
        {
            Routine r = new Routine { body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { routines.Remove(r); return; }
            r.due = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : Time.deltaTime);
        }

        static IEnumerable<MonoBehaviour> Scripts(GameObject o) => o.components.OfType<MonoBehaviour>().ToArray();

        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(Scripts).Where(b => b.enabled);

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Live()) if (b.started && b.gameObject.activeInHierarchy && b.enabled) Call(b, message);
        }

        static object Call(MonoBehaviour target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace?.Split('\n')[0]);
    }

    public static class Application
    {
        /// <summary>
        /// This field is settable and defaults to Android, whereas Unity's read-only platform
        /// reports the device actually running.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string loadedLevelName = "";
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        /// <summary>
        /// Prints the address instead of opening it, as Unity would.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class Time
    {
        /// <summary>
        /// A settable field fixed at 0.02 s per frame, unlike Unity's read-only deltaTime, which
        /// follows each frame's real length. Time.time advances only by this step.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }
}
