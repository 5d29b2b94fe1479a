// Stand-in for the Unity 4 engine (UnityEngine): objects, components, the hierarchy and the frame
// loop, with only the members the game's scripts call. It is not Unity; no rendering happens.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        public virtual string name { get { return objName; } set { objName = value; } }

        /// <summary>
        /// This tests only for null; in Unity a destroyed object also tests false.
        /// </summary>
        public static implicit operator bool(Object o) { return o != null; }

        public override string ToString() { return name; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// This only sets the flag; Unity's SetActive also sends OnEnable or OnDisable to the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components) if (c is T) return (T)c;
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>This object and its descendants, depth first, active ones only.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> list = new List<T>();
            if (activeInHierarchy) Collect(list);
            return list.ToArray();
        }

        void Collect<T>(List<T> list) where T : Component
        {
            foreach (Component c in components) if (c is T) list.Add((T)c);
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf) child.gameObject.Collect(list);
        }

        public T GetComponentInParent<T>() where T : Component
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>Calls the named method, of any visibility, on every script of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null) continue;
                MethodInfo mi = Engine.Find(b.GetType(), methodName);
                // A missing receiver is skipped silently here; Unity's SendMessage logs an error
                // by default when no script has the method.
                if (mi == null) continue;
                Engine.Invoke(b, mi, mi.GetParameters().Length == 1 ? new object[] { value } : null);
            }
        }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        /// <summary>
        /// A name containing a slash is matched whole here; Unity reads such a name as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() where T : Component { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it calls nothing; in Unity, setting enabled sends
        /// OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentT; }
            // The local position and rotation are kept, so the world pose moves with the new
            // parent; Unity's parent setter keeps the world pose and changes the local one
            // instead.
            set
            {
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
            set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        /// <summary>Turns in local space, as Unity's default Space.Self.</summary>
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

        public Vector3 TransformDirection(Vector3 v) { return rotation * v; }
    }

    /// <summary>
    /// The frame loop of the player: every Awake, then Start once per script whose object is
    /// active, Update, the physics, particle and animation step, LateUpdate, and OnWillRenderObject
    /// for each enabled camera and active renderer. A script's exception is printed and kept in
    /// errors, and the frame goes on.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<string> errors = new List<string>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            errors.Clear();
            Time.timeScale = 1;
            Time.deltaTime = Time.unscaledDeltaTime = 0;
            Input.Reset();
            PlayerPrefs.Reset();
            Random.Reset();
            UnityEngine.Advertisements.Advertisement.shows = 0;
            AndroidAdMobController.instance = new AndroidAdMobController();
            AndroidGoogleAnalytics.instance = new AndroidGoogleAnalytics();
        }

        public static void Frame(float dt)
        {
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            List<MonoBehaviour> scripts = Scripts();

            foreach (MonoBehaviour b in scripts)
                if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
            foreach (MonoBehaviour b in scripts)
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in scripts)
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");

            // Physics steps once per frame with deltaTime, after Update; Unity steps physics on
            // its fixed timestep before Update and calls FixedUpdate, which this loop never does.
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is Rigidbody) ((Rigidbody)c).Step(Time.deltaTime);
                    if (c is ParticleSystem) ((ParticleSystem)c).Step(Time.deltaTime);
                    if (c is Animation && ((Animation)c).enabled) ((Animation)c).Step(Time.deltaTime);
                }
            }

            foreach (MonoBehaviour b in scripts)
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "LateUpdate");

            // Every enabled renderer on an active object gets OnWillRenderObject for each enabled
            // camera; Unity sends it only to renderers that the camera can see.
            foreach (GameObject cgo in objects.ToArray())
            {
                Camera cam = cgo.GetComponent<Camera>();
                if (cam == null || !cam.enabled || !cgo.activeInHierarchy) continue;
                Camera.current = cam;
                foreach (GameObject go in objects.ToArray())
                {
                    Renderer r = go.GetComponent<Renderer>();
                    if (r != null && r.enabled && go.activeInHierarchy) go.SendMessage("OnWillRenderObject");
                }
                Camera.current = null;
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            return list;
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo mi = Find(b.GetType(), name);
            if (mi != null && mi.GetParameters().Length == 0) Invoke(b, mi, null);
        }

        internal static MethodInfo Find(Type t, string name)
        {
            string key = t.FullName + ":" + name;
            MethodInfo mi;
            if (!methods.TryGetValue(key, out mi))
            {
                for (Type k = t; mi == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
                    foreach (MethodInfo m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1) { mi = m; break; }
                methods[key] = mi;
            }
            return mi;
        }

        internal static void Invoke(MonoBehaviour b, MethodInfo mi, object[] args)
        {
            try
            {
                mi.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                string s = e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + mi.Name
                    + "\n" + e.InnerException.StackTrace;
                errors.Add(s);
                Console.WriteLine(s);
            }
        }
    }
}
