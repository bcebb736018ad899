// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour, coroutines and messages. Only the members that the scripts in src/ call, plus
// what Host needs to run the frames. Not Unity's code: a plain replacement so the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool IsDestroyed => destroyed;

        static bool IsNull(Object o) => (object)o == null || o.IsDestroyed;

        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object o) => ReferenceEquals(this, o) || (o == null && IsNull(this));

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Destroys an object or a component at the end of the frame, calling OnDestroy.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) Host.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if ((object)go != null) go.kept = true;
        }

        /// <summary>Components of that type on active objects, as an array of that element type.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            var result = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return result;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool activeSelfValue = true;

        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            foreach (Type t in components) AddComponent(t);
            Host.objects.Add(this);
        }

        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy => activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool active { get => activeSelfValue; set => SetActive(value); }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelfValue = value;
            // Only play-on-awake sources start here; Unity would also call Awake and OnEnable on
            // the object's scripts as it becomes active, which this stub never does.
            if (!was && activeInHierarchy) Host.Awaken(this);
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        public T GetComponent<T>() => (T)(object)components.FirstOrDefault(c => !c.destroyed && c is T);

        /// <summary>The component whose class is named exactly so; null when there is none.</summary>
        public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);

        public Transform transform => GetComponent<Transform>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Camera camera => GetComponent<Camera>();
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();

        /// <summary>
        /// The name is matched whole, so a path with slashes finds nothing here, whereas Unity
        /// walks the hierarchy along it.
        /// </summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        /// <summary>
        /// A tag that is not defined gives null in this stub (and an empty array below), unlike
        /// Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        public void SendMessage(string methodName) => Deliver(methodName, null, false, true);

        public void SendMessage(string methodName, object value) => Deliver(methodName, value, true, true);

        /// <summary>
        /// Calls the method on every script of this object; an IEnumerator result runs as a
        /// coroutine of that script. An inactive object receives nothing.
        /// </summary>
        internal void Deliver(string methodName, object value, bool hasValue, bool requireReceiver)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                {
                    MethodInfo m = Host.Method(b.GetType(), methodName, true);
                    if (b.destroyed || m == null) continue;
                    received = true;
                    ParameterInfo[] ps = m.GetParameters();
                    object[] args = ps.Length == 0 ? new object[0]
                        : new[] { hasValue ? Boo.Lang.Runtime.RuntimeServices.Coerce(value, ps[0].ParameterType) : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                    Host.Call(b, m, args);
                }
            }
            if (!received && requireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;

        public override string name { get => owner.name; set => owner.name = value; }

        internal override bool IsDestroyed => destroyed || owner.destroyed;

        public string tag => owner.tag;

        public Transform transform => owner.transform;
        public AudioSource audio => owner.audio;
        public Animation animation => owner.animation;
        public Camera camera => owner.camera;
        public Renderer renderer => owner.renderer;
        public Collider collider => owner.collider;

        public Component GetComponent(Type type) => owner.GetComponent(type);

        public T GetComponent<T>() => owner.GetComponent<T>();

        public Component GetComponent(string type) => owner.GetComponent(type);

        public void SendMessage(string methodName) => owner.SendMessage(methodName);

        public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now, the rest in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            // A yielded Coroutine does not hold this routine here: any value but WaitForSeconds
            // resumes it the next frame, while Unity waits for the nested coroutine to end.
            if (Host.Resume(c)) Host.routines.Add(c);
            return c;
        }

        /// <summary>Calls the named method after time seconds, then every repeatRate seconds (scaled time).</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Invoker { owner = this, method = Host.Method(GetType(), methodName, false), next = Time.time + time, rate = repeatRate });
        }
    }
}
