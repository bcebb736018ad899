// Not Unity's API: the host's part of the Unity engine stand-in. It does what the engine's player
// loop does: registers a builder for each level (scenes are not written), steps frames (Start,
// Update, invokes, coroutines, end-of-frame destroys, OnGUI as the frame is shown, level loads,
// play-on-awake sounds), hands in input and triggers, and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invoker
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public float next;
            public float rate;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static List<Invoker> invokes = new List<Invoker>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static int? pendingLevel;
        internal static float audioTime;
        internal static string dataPath = Environment.GetEnvironmentVariable("UNITY_DATA_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>Game time of one frame, in seconds.</summary>
        public static float frameTime = 0.05f;
        public static int frameCount;
        public static bool quit;
        public static List<string> errors = new List<string>();

        /// <summary>Every object of the scene, active or not.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Empties the scene and the levels and sets time, input, audio and prefs back; a
        /// data folder given here replaces Application.persistentDataPath.</summary>
        public static void Reset(string persistentDataPath = null)
        {
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            levels.Clear();
            errors.Clear();
            pendingLevel = null;
            quit = false;
            frameCount = 0;
            audioTime = Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.held.Clear();
            Input.last.Clear();
            Input.axes.Clear();
            Input.mousePosition = new Vector3(0, 0, 0);
            AudioListener.pause = false;
            Screen.lockCursor = true;
            Random.source = new System.Random(0);
            if (persistentDataPath != null) dataPath = persistentDataPath;
            PlayerPrefs.Forget();
        }

        public static void RegisterLevel(int index, Action build) => levels[index] = build;

        /// <summary>Loads the level now, as the player does at launch.</summary>
        public static void Start(int level)
        {
            Application.LoadLevel(level);
            EndOfFrame();
        }

        /// <summary>The object of that name, an active one first, an inactive one else.</summary>
        public static GameObject Find(string name) => objects.Where(g => g.name == name).OrderBy(g => !g.activeInHierarchy).FirstOrDefault();

        public static void SetKey(string name, bool held)
        {
            if (held) Input.held.Add(Input.Key(name));
            else Input.held.Remove(Input.Key(name));
        }

        public static void SetAxis(string name, float value) => Input.axes[Input.Key(name)] = value;

        /// <summary>Holds the key for one frame and lets it go in the next.</summary>
        public static void Press(string name)
        {
            SetKey(name, true);
            Step();
            SetKey(name, false);
            Step();
        }

        /// <summary>The other object walks into this one's trigger, if its collider is on.</summary>
        public static void Enter(GameObject trigger, GameObject other)
        {
            if (trigger.activeInHierarchy && trigger.collider != null && trigger.collider.enabled)
                trigger.Deliver("OnTriggerEnter", other.collider, true, false);
        }

        /// <summary>Runs frames for that much game time (real time while paused).</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - frameTime / 2 && !quit; t += frameTime) Step();
        }

        public static void Step()
        {
            frameCount++;
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            if (!AudioListener.pause) audioTime += frameTime;

            Broadcast("Start", b => !b.started && (b.started = true));
            Broadcast("Update", b => b.started);

            foreach (Invoker i in invokes.ToList())
            {
                if (i.owner.IsDestroyed || i.method == null) invokes.Remove(i);
                else if (i.owner.gameObject.activeInHierarchy && Time.time >= i.next)
                {
                    i.next += i.rate;
                    Call(i.owner, i.method, new object[0]);
                }
            }
            foreach (Coroutine c in routines.ToList())
            {
                if (c.owner.IsDestroyed || !c.owner.gameObject.activeInHierarchy) routines.Remove(c);
                else if (frameCount > c.frame && Time.time >= c.resumeAt && !Resume(c)) routines.Remove(c);
            }
            EndOfFrame();
            Input.last = new HashSet<string>(Input.held);
        }

        /// <summary>Calls the method on each enabled script of an active object that the filter picks
        /// (Start marks a script started as it picks it); objects switched off or destroyed on the
        /// way are passed over.</summary>
        static void Broadcast(string method, Func<MonoBehaviour, bool> pick)
        {
            foreach (MonoBehaviour b in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (b.enabled && !b.IsDestroyed && b.gameObject.activeInHierarchy && pick(b))
                    Call(b, Method(b.GetType(), method, false), new object[0]);
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                List<Object> due = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object o in due)
                {
                    if (o is GameObject g) DestroyNow(g);
                    else if (o is Component c && !c.IsDestroyed) DestroyNow(c);
                }
            }
            Broadcast("OnGUI", b => true);
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) DestroyNow(g);
                Console.WriteLine("-- level " + level + " loaded");
                if (levels.TryGetValue(level, out Action build)) build();
                else Debug.LogError("Level " + level + " is not registered");
                // Every root not kept has just been destroyed, so the roots not kept are the level's new ones.
                foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept && g.activeInHierarchy).ToList()) Awaken(g);
            }
        }

        /// <summary>Starts the play-on-awake sources of an object that has become active, and of its active children.</summary>
        internal static void Awaken(GameObject g)
        {
            foreach (AudioSource s in g.components.OfType<AudioSource>()) if (s.playOnAwake && s.enabled && !s.destroyed) s.Play();
            foreach (Transform child in g.transform.Children) if (child.gameObject.activeSelf) Awaken(child.gameObject);
        }

        static void DestroyNow(GameObject g)
        {
            if (g.destroyed) return;
            foreach (Transform child in g.transform.Children) DestroyNow(child.gameObject);
            g.transform.parent = null;
            foreach (Component c in g.components.ToList()) DestroyNow(c);
            g.destroyed = true;
            objects.Remove(g);
        }

        static void DestroyNow(Component c)
        {
            if (c is MonoBehaviour b && Method(b.GetType(), "OnDestroy", false) is MethodInfo onDestroy) Call(b, onDestroy, new object[0]);
            c.destroyed = true;
        }

        /// <summary>A method of the script by name; as a message, one that takes a value also answers.</summary>
        internal static MethodInfo Method(Type type, string name, bool message)
        {
            if (!methods.TryGetValue((type, name, message), out MethodInfo m))
            {
                m = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(x => x.Name == name && x.DeclaringType != typeof(object) && x.GetParameters().Length <= (message ? 1 : 0))
                    .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                methods[(type, name, message)] = m;
            }
            return m;
        }

        /// <summary>Calls a script's method as Unity does: an exception is logged and the game goes
        /// on, and an IEnumerator result runs as a coroutine of the script.</summary>
        internal static object Call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            if (method == null) return null;
            try
            {
                object result = method.Invoke(target, args);
                if (result is IEnumerator routine) return target.StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, target, method.Name);
                return null;
            }
        }

        static void LogException(Exception e, MonoBehaviour target, string method)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + target.GetType().Name + "." + method + " on " + target.name + ")");
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        internal static bool Resume(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(e, c.owner, "coroutine");
                return false;
            }
            c.frame = frameCount;
            c.resumeAt = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            return true;
        }
    }
}
