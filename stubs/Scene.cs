// Stand-in for the Unity 4 engine: a plain scene of GameObjects and components, run frame by frame
// by the host side (class Host) instead of by the real engine, which can't run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only this one object's components are copied, each by a shallow memberwise copy, and
            // the copy starts active. Unity instead clones children too, points references inside
            // the cloned hierarchy at the copies, and keeps an inactive original's clone inactive.
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (var c in source.components) copy.components.Add(c.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is GameObject ? copy : copy.GetComponent(original.GetType());
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null) Host.destroys.Add((obj, Time.time + t));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Live().Where(g => g.tag == tag).ToArray();

        /// <summary>Calls the named method on every component, with the argument where it takes one.</summary>
        public void SendMessage(string method, object value = null)
        {
            // A message that no component handles passes silently, unlike Unity, whose default
            // options log an error.
            if (!active || destroyed) return;
            foreach (var c in components.ToList()) (c as MonoBehaviour)?.Call(method, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public GUITexture guiTexture => gameObject.guiTexture;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CopyTo(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyTo(owner);
            c.started = false;
            return c;
        }

        internal void Call(string method, object value = null)
        {
            var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return;
            var result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            if (result is IEnumerator routine) StartCoroutine(routine);
        }

        public void Invoke(string method, float time) => Host.invokes.Add((this, method, Time.time + time));

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Host.Step(c);
            return c;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float time;
        public static int frameCount;
        internal static float levelLoad;
        public static float timeSinceLevelLoad => time - levelLoad;
    }

    /// <summary>
    /// Host side, not part of the engine's API: plays the engine's part for the example and the
    /// tests. Reset empties the scene; Frame runs frames; ClickGui, HoldKey and SetAxis are the
    /// player's input; Trigger and Collide deliver the contacts that physics would find.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.active).ToList();

        public static void Reset()
        {
            objects.Clear(); destroys.Clear(); invokes.Clear(); coroutines.Clear();
            Time.time = 0; Time.frameCount = 0; Time.levelLoad = 0;
            Input.Reset(); GUI.Reset(); Physics.ignored.Clear(); PlayerPrefs.DeleteAll();
            Application.loadedLevelName = ""; Application.loadedLevel = 0; Application.quit = false;
            Screen.SetResolution(800, 600, true);
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++) Frame1();
        }

        static void Send(string method, Func<GameObject, bool> where = null)
        {
            foreach (var b in Live().Where(where ?? (_ => true)).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).ToList())
                if (b.gameObject.active && !b.gameObject.destroyed) b.Call(method);
        }

        static void Frame1()
        {
            Time.frameCount++;
            Time.time = Time.frameCount * Time.deltaTime;
            // Start is the only set-up message, and no Awake or OnEnable is ever called, unlike
            // Unity.
            foreach (var b in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.started).ToList())
            {
                b.started = true;
                b.Call("Start");
            }
            // FixedUpdate runs exactly once per frame and deltaTime stays 0.02, unlike Unity,
            // where both vary with the frame rate.
            Send("FixedUpdate");
            Send("Update");
            Send("LateUpdate");
            foreach (var inv in invokes.Where(x => x.at <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (!inv.owner.gameObject.destroyed) inv.owner.Call(inv.method);
            }
            foreach (var c in coroutines.ToList())
                if (c.owner.gameObject.active && c.frame < Time.frameCount && c.resumeAt <= Time.time) Step(c);
            Send("OnPreCull", g => g.GetComponent<Camera>() != null);
            GUI.drawn.Clear();
            // OnGUI runs once per frame and sees the click only in this frame, unlike Unity, which
            // calls OnGUI once per GUI event.
            Send("OnGUI");
            GUI.click = null;
            foreach (var d in destroys.Where(x => x.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                // Removal sends no OnDestroy or OnDisable, unlike Unity.
                if (d.obj is GameObject g) Remove(g);
                else if (d.obj is Component c) c.gameObject.components.Remove(c);
            }
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (var child in objects.Where(o => o.transform.parent == g.transform).ToList()) Remove(child);
            coroutines.RemoveAll(c => c.owner.gameObject == g);
        }

        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (c.owner.gameObject.destroyed || !c.routine.MoveNext()) return;
            c.frame = Time.frameCount;
            // Any yield other than WaitForSeconds, a Coroutine among them, resumes on the next
            // frame, unlike Unity, which waits for a yielded Coroutine to finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            coroutines.Add(c);
        }

        public static void ClickGui(float x, float y) => GUI.click = new Vector2(x, y);
        public static void HoldKey(KeyCode key, bool held = true) => Input.Hold(key, held);
        public static void SetAxis(string axis, float value) => Input.axes[axis] = value;
        public static void Trigger(GameObject target, GameObject other, string message = "OnTriggerEnter") =>
            target.SendMessage(message, other.collider);
        public static void Collide(GameObject target, GameObject other) =>
            target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
    }
}
