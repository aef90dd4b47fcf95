// Stand-in for the Unity engine, not Unity itself: a tree of named GameObjects with their
// components, Find by name and path, scene loads, and the engine's calls to the scripts by name
// (Awake, Start, Update, LateUpdate, Invoke, coroutines, OnDestroy, OnApplicationQuit). Nothing is
// rendered, simulated or animated. The host drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static void Destroy(Object obj) { Engine.Destroy(obj, false); }

        public static void DestroyImmediate(Object obj) { Engine.Destroy(obj, true); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the root of the target's hierarchy as kept, so passing a child keeps its whole
            // tree; Unity applies DontDestroyOnLoad only to root objects and warns for any other.
            if (go != null) go.transform.root.gameObject.keep = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public override string ToString() { return name; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, destroyed;
        bool active = true;

        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = componentTypes.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type t in componentTypes.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(t);
        }

        public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public Camera camera { get { return GetComponent<Camera>(); } }

        public void SetActive(bool value)
        {
            active = value;
            // Activating only wakes the components that are due for Awake; unlike Unity, neither
            // OnEnable nor OnDisable is sent on SetActive.
            if (value) Engine.FlushAwake();
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform child in transform) child.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        /// <summary>A path with '/' matches the end of an object's path; a leading '/' starts at a root.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            return Engine.Live().FirstOrDefault(g => g.activeInHierarchy && PathMatches(g.transform, parts, name.StartsWith("/")));
        }

        static bool PathMatches(Transform t, string[] parts, bool rooted)
        {
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parent) {
                if (t == null || t.name != parts[i]) return false;
            }
            return !rooted || t == null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>() { return Subtree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray(); }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform child in transform) {
                foreach (GameObject g in child.gameObject.Subtree()) yield return g;
            }
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, SendMessageOptions.RequireReceiver); }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            int receivers = Subtree().Where(g => g.activeInHierarchy).ToList().Sum(g => g.Send(methodName, null, false));
            if (receivers == 0 && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        public void SendMessage(string methodName, object value)
        {
            // Looks only for a method with exactly one parameter, so a receiver declared with none
            // counts as missing and the error is logged; Unity also calls a zero-parameter
            // receiver and drops the argument.
            if (Send(methodName, value, true) == 0) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            if (Send(methodName, null, false) == 0 && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        int Send(string methodName, object value, bool hasValue)
        {
            return components.OfType<MonoBehaviour>().ToList().Count(m => Engine.Call(m, methodName, value, hasValue));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time)); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(routine, this);
            co.Step();
            return co;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly IEnumerator routine;
        readonly MonoBehaviour owner;

        internal Coroutine(IEnumerator routine, MonoBehaviour owner) { this.routine = routine; this.owner = owner; }

        internal void Step()
        {
            // Only the destruction of the whole object stops a coroutine here; destroying just its
            // component or deactivating the object does not, while Unity stops it in both cases.
            if (owner.gameObject.destroyed) return;
            try {
                if (!routine.MoveNext()) return;
            } catch (Exception e) {
                Debug.LogException(e);
                return;
            }
            // Whatever was yielded, whether null, WaitForEndOfFrame or another Coroutine, the
            // routine resumes in the next end-of-frame pass of RunFrame; Unity resumes after null
            // on the next frame and waits for a yielded Coroutine to finish.
            Engine.endOfFrame.Add(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 position {
            // Adds the parent's world position only, ignoring the parent's rotation and scale,
            // which Unity applies when turning local into world coordinates.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform parent {
            get { return parentTransform; }
            set {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                // The child keeps its localPosition, so its world position shifts with the new
                // parent; Unity's parent setter keeps the world position and changes localPosition
                // instead.
                value?.children.Add(this);
            }
        }

        public Transform root { get { return parent == null ? this : parent.root; } }

        public int childCount { get { return children.Count; } }

        /// <summary>Finds a child by name or by a path relative to this transform, active or not.</summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/')) {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    /// <summary>Anchors collapsed to one point and the pivot at the centre: the offsets are the
    /// rect's edges around anchoredPosition, and setting one moves that edge only.</summary>
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition, sizeDelta;

        public Vector2 offsetMin {
            get { return new Vector2(anchoredPosition.x - sizeDelta.x / 2f, anchoredPosition.y - sizeDelta.y / 2f); }
            set { SetEdges(value, offsetMax); }
        }

        public Vector2 offsetMax {
            get { return new Vector2(anchoredPosition.x + sizeDelta.x / 2f, anchoredPosition.y + sizeDelta.y / 2f); }
            set { SetEdges(offsetMin, value); }
        }

        void SetEdges(Vector2 min, Vector2 max)
        {
            sizeDelta = new Vector2(max.x - min.x, max.y - min.y);
            anchoredPosition = new Vector2((min.x + max.x) / 2f, (min.y + max.y) / 2f);
        }

        public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
    }

    /// <summary>The engine's loop, driven by the host: scene loads, frames, and the log.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        internal static readonly List<Coroutine> endOfFrame = new List<Coroutine>();
        static readonly List<Component> toAwake = new List<Component>();
        static readonly HashSet<Component> awake = new HashSet<Component>(), started = new HashSet<Component>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
        static bool loading, flushing, quitSent;
        internal static string pendingLevel;

        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> LevelLoader;
        /// <summary>Receives Application.OpenURL; set by the host.</summary>
        public static Action<string> UrlOpener;
        /// <summary>Receives each log line as it happens.</summary>
        public static Action<string> LogSink = Console.WriteLine;
        public static readonly List<string> Log = new List<string>();
        public static bool QuitRequested { get; internal set; }

        public static List<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

        /// <summary>Destroys every object not kept across loads, then builds the level and wakes it.</summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject g in Live().Where(g => g.transform.parent == null && !g.keep)) DestroyNow(g);
            loading = true;
            try {
                LevelLoader?.Invoke(name);
            } finally {
                loading = false;
            }
            FlushAwake();
        }

        /// <summary>One frame: Start, Update, due Invokes, LateUpdate, end-of-frame
        /// coroutines, destroys, then a requested level load or quit.</summary>
        public static void RunFrame(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            FlushAwake();
            foreach (MonoBehaviour m in Running()) {
                if (started.Add(m)) Call(m, "Start");
            }
            foreach (MonoBehaviour m in Running()) {
                if (started.Contains(m)) Call(m, "Update");
            }
            foreach (Tuple<MonoBehaviour, string, float> i in invokes.Where(i => i.Item3 <= Time.time + 0.0001f).ToList()) {
                invokes.Remove(i);
                if (!i.Item1.gameObject.destroyed) Call(i.Item1, i.Item2);
            }
            foreach (MonoBehaviour m in Running()) {
                if (started.Contains(m)) Call(m, "LateUpdate");
            }
            List<Coroutine> waiting = endOfFrame.ToList();
            endOfFrame.Clear();
            foreach (Coroutine c in waiting) c.Step();
            foreach (Object o in toDestroy.ToList()) Destroy(o, true);
            toDestroy.Clear();
            if (pendingLevel != null) {
                string level = pendingLevel;
                pendingLevel = null;
                LoadLevel(level);
            }
            if (QuitRequested && !quitSent) {
                quitSent = true;
                foreach (MonoBehaviour m in Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) Call(m, "OnApplicationQuit");
            }
        }

        /// <summary>Drops every object, pending call and setting of the loop, for a fresh start.</summary>
        public static void Reset()
        {
            objects.Clear(); invokes.Clear(); endOfFrame.Clear();
            toAwake.Clear(); awake.Clear(); started.Clear(); toDestroy.Clear(); Log.Clear();
            pendingLevel = null;
            QuitRequested = quitSent = false;
            Time.time = 0f;
        }

        static List<MonoBehaviour> Running()
        {
            return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(m => m.enabled && awake.Contains(m)).ToList();
        }

        internal static void Added(Component c)
        {
            toAwake.Add(c);
            FlushAwake();
        }

        /// <summary>Awake runs once per component, when its object is first active in the hierarchy
        /// and no scene is being built.</summary>
        internal static void FlushAwake()
        {
            if (loading || flushing) return;
            flushing = true;
            try {
                for (int i = 0; i < toAwake.Count; ) {
                    Component c = toAwake[i];
                    if (c.gameObject.destroyed) {
                        toAwake.RemoveAt(i);
                    } else if (c.gameObject.activeInHierarchy) {
                        toAwake.RemoveAt(i);
                        awake.Add(c);
                        if (c is MonoBehaviour m) Call(m, "Awake");
                        i = 0;
                    } else {
                        i++;
                    }
                }
            } finally {
                flushing = false;
            }
        }

        internal static void Destroy(Object obj, bool now)
        {
            if (!now) {
                toDestroy.Add(obj);
            } else if (obj is GameObject g) {
                if (!g.destroyed) DestroyNow(g);
            } else if (obj is Component c && c.gameObject.components.Remove(c) && c is MonoBehaviour m) {
                Call(m, "OnDestroy");
            }
        }

        static void DestroyNow(GameObject g)
        {
            foreach (GameObject d in g.Subtree().ToList()) {
                d.destroyed = true;
                // OnDestroy goes to every MonoBehaviour in the subtree, including ones never
                // awoken because their object was never active; Unity calls OnDestroy only on
                // objects that have been active.
                foreach (MonoBehaviour m in d.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnDestroy");
                objects.Remove(d);
            }
            g.transform.parent = null;
        }

        /// <summary>Calls a method by name as the engine does: public or not, declared here or in a base class.</summary>
        internal static bool Call(MonoBehaviour target, string name, object value = null, bool hasValue = false)
        {
            MethodInfo method = Method(target.GetType(), name, hasValue ? 1 : 0);
            if (method == null) return false;
            try {
                method.Invoke(target, hasValue ? new[] { value } : null);
            } catch (TargetInvocationException e) {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        static MethodInfo Method(Type type, string name, int parameters)
        {
            Tuple<Type, string, int> key = Tuple.Create(type, name, parameters);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType) {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == parameters);
            }
            return methods[key] = found;
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            LogSink?.Invoke(line);
        }
    }
}
