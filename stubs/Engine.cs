// Stand-in for the Unity engine: objects, components, transforms, the frame loop, coroutines,
// Invoke, SendMessage, scenes, Resources and the small static services the scripts call. Not
// Unity: only the types and members that the game's scripts use, with these rules:
// - Frames have a fixed step of 1/60 s: Time.time and deltaTime follow it, never the wall clock.
//   Awake (and OnEnable) run when a component is added; Start before its first Update; then Update,
//   FixedUpdate, coroutines (WaitForSeconds, nested StartCoroutine), Invoke. Destroy takes effect
//   at the end of the frame; Destroy(null) does nothing.
// - Scenes are not written, so a scene's objects come into being when first looked up:
//   GameObject.Find(name) makes an object of that name where none exists at all; an object that
//   exists but is inactive (itself or a parent) gives null, as in Unity. GetComponent<T> of an
//   engine or tk2d type adds it where missing (it stands for the scene's component); of a game
//   type (Assembly-CSharp) it returns null where missing. AddComponent honours
//   [RequireComponent]. The default tag is "Untagged".
// - SendMessage(name[, arg]) calls that method, private or public, on each script of the object.
// - SceneManager.LoadScene(i) ends the frame, destroys every object not kept by
//   DontDestroyOnLoad, asks the host to build scene i, and prints `scene i`.
// - Resources.Load returns the placeholder at Assets/Resources/path, or null where there is none.
// - The camera maps screen points to world points one to one (x, y); the viewport spans a view
//   2 * orthographicSize high at the camera's position.
// - Physics moves nothing by itself and finds no contacts: the host's commands deliver collisions
//   and triggers. An Animator has a speed and plays the clip that the host gives it (a length and
//   the event methods it sends).
// - Debug.Log, Application.OpenURL and the ad stand-ins print one line each to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object o) { if (Alive(o)) Engine.destroyQueue.Add(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go) go.transform.root.gameObject.kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }

        /// <summary>Objects of this name, oldest first: active ones win; only inactive ones give null; none at all makes one.</summary>
        public static GameObject Find(string name)
        {
            bool any = false;
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || go.name != name) continue;
                if (go.activeInHierarchy) return go;
                any = true;
            }
            return any ? null : new GameObject(name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            if (type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract) return AddComponent(type);
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => !c.destroyed && r.type.IsInstanceOfType(c))) AddComponent(r.type);
            Component comp = (Component)Activator.CreateInstance(type, true);
            comp.gameObject = this;
            components.Add(comp);
            if (comp is MonoBehaviour mb)
            {
                Engine.Call(mb, "Awake");
                if (activeInHierarchy && mb.enabled) Engine.Call(mb, "OnEnable");
            }
            return comp;
        }

        public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false); }
        public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && !destroyed && gameObject.activeInHierarchy) Engine.Call(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.time + time }); }
    }

    public class Transform : Component
    {
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        /// <summary>Keeps the world position and rotation, as Unity's parent setter does.</summary>
        public void SetParent(Transform p)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public Vector3 lossyScale { get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
            set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public void Rotate(Vector3 eulers) { localRot = localRot * Quaternion.Euler(eulers); }
        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }

    public sealed class Coroutine { internal bool done; }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The frame loop that the host drives.</summary>
    public static class Engine
    {
        public const float Step = 1f / 60f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static long frames;
        static int? pendingScene;
        static bool inFrame;

        /// <summary>Builds scene i: the host's scene table.</summary>
        public static Action<int> BuildScene;

        public static float time { get { return frames / 60f; } }

        internal class Pending { public MonoBehaviour owner; public string method; public float due; }
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Coroutine handle = new Coroutine();
            public float due;
            public Coroutine waitFor;
        }

        static bool Running(MonoBehaviour mb) { return Object.Alive(mb) && mb.enabled && mb.gameObject.activeInHierarchy; }

        /// <summary>One frame: Start, Update, FixedUpdate, animators, coroutines, Invoke, then the end of the frame.</summary>
        public static void Frame()
        {
            frames++;
            inFrame = true;
            List<MonoBehaviour> scripts = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour mb in scripts)
                if (pendingScene == null && Running(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
            foreach (string phase in new[] { "Update", "FixedUpdate" })
                foreach (MonoBehaviour mb in scripts)
                    if (pendingScene == null && Running(mb) && mb.started) Call(mb, phase);
            foreach (Animator a in objects.SelectMany(g => g.components).OfType<Animator>().ToList())
                if (pendingScene == null && Object.Alive(a) && a.gameObject.activeInHierarchy) a.Advance(Step);
            foreach (Routine r in routines.ToList())
            {
                if (pendingScene != null) break;
                if (!Object.Alive(r.owner) || !r.owner.gameObject.activeInHierarchy) { Finish(r); continue; }
                if (r.waitFor != null && !r.waitFor.done) continue;
                if (time + 1e-4f < r.due) continue;
                Advance(r);
            }
            foreach (Pending p in invokes.ToList())
            {
                if (pendingScene != null) break;
                if (time + 1e-4f < p.due) continue;
                invokes.Remove(p);
                if (Running(p.owner)) Call(p.owner, p.method);
            }
            inFrame = false;
            EndFrame();
        }

        /// <summary>Runs frames for the given seconds.</summary>
        public static void Wait(float seconds)
        {
            long n = (long)Math.Round(seconds * 60);
            for (long i = 0; i < n; i++) Frame();
        }

        /// <summary>Carries out pending destroys and a pending scene load.</summary>
        public static void EndFrame()
        {
            while (destroyQueue.Count > 0)
            {
                List<Object> queue = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object o in queue) DestroyNow(o);
            }
            if (pendingScene != null && !inFrame)
            {
                int scene = pendingScene.Value;
                pendingScene = null;
                foreach (GameObject go in objects.ToList())
                    if (!go.destroyed && go.transform.parent == null && !go.kept) DestroyNow(go);
                Console.WriteLine("scene " + scene);
                if (BuildScene != null) BuildScene(scene);
                EndFrame();
            }
        }

        internal static void LoadScene(int index) { pendingScene = index; }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) Call(mb, nowActive ? "OnEnable" : "OnDisable");
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        static void Advance(Routine r)
        {
            r.waitFor = null;
            r.due = 0;
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(e, r.owner.GetType().Name + " coroutine"); more = false; }
            if (!more) { Finish(r); return; }
            object y = r.body.Current;
            if (y is WaitForSeconds w) r.due = time + w.seconds;
            else if (y is Coroutine c) r.waitFor = c;
            else if (y is IEnumerator e) r.waitFor = StartCoroutine(r.owner, e);
            else r.due = time + Step;
        }

        static void Finish(Routine r) { r.handle.done = true; routines.Remove(r); }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type s = t; m == null && s != null && s != typeof(MonoBehaviour); s = s.BaseType)
                m = s.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(t, name)] = m;
            return m;
        }

        /// <summary>Calls a script's method by name, with one argument where the method takes one.</summary>
        public static bool Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { hasArg ? Convert(arg, m.GetParameters()[0].ParameterType) : null };
            try
            {
                object result = m.Invoke(m.IsStatic ? null : mb, args);
                if (result is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Report(e.InnerException, mb.GetType().Name + "." + name); }
            return true;
        }

        static object Convert(object arg, Type to)
        {
            if (arg == null || to.IsInstanceOfType(arg)) return arg;
            try { return System.Convert.ChangeType(arg, to); } catch { return arg; }
        }

        internal static void Send(GameObject go, string name, object arg, bool hasArg)
        {
            if (!Object.Alive(go)) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Call(mb, name, arg, hasArg);
        }

        /// <summary>A script's exception is printed and the game goes on, as in the Unity player.</summary>
        static void Report(Exception e, string where)
        {
            string frame = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine("exception in " + where + ": " + e.GetType().Name + ": " + e.Message + " " + frame);
        }

        /// <summary>An object of that name, active or not, without making one.</summary>
        public static GameObject Lookup(string name)
        {
            return objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy)
                ?? objects.FirstOrDefault(g => !g.destroyed && g.name == name);
        }

        static string resources;
        internal static string ResourcesRoot
        {
            get
            {
                if (resources != null) return resources;
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Resources")))
                            return resources = Path.Combine(d.FullName, "Assets", "Resources");
                return resources = "";
            }
        }
    }

    public static class Time
    {
        public static float time { get { return Engine.time; } }
        public static float deltaTime { get { return Engine.Step; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Input
    {
        /// <summary>Set by the host as it moves the mouse.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Object o)) return o;
            string dir = Path.Combine(Engine.ResourcesRoot, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            o = Path.GetExtension(file) == ".png" ? new Sprite() : (Object)new PhysicsMaterial2D();
            o.name = Path.GetFileName(path);
            return loaded[path] = o;
        }

        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.UI
{
    // Imported by the scripts but unused: the namespace only has to exist.
    static class Unused { }
}
