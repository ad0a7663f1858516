// Stand-in for the Unity engine: the engine's own loop, for the host program that drives it (the example
// and the tests). Scenes are built by registered builders; a frame runs Start, Update, physics, LateUpdate,
// then the deferred destroys and scene loads, in Unity's order.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static string sceneName = "";
        internal static string nextScene;
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        private static readonly List<Component> pending = new List<Component>();
        private static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        private static int building;

        /// <summary>How many scenes have loaded, reloads of the same scene too.</summary>
        public static int SceneLoads { get; private set; }

        /// <summary>True once a script has called Application.Quit.</summary>
        public static bool Quitting { get; internal set; }

        /// <summary>Every object in the loaded scene and those kept by DontDestroyOnLoad.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        public static void Register(string scene, Action build) { builders[scene] = build; }

        /// <summary>An object kept out of every scene, to be copied with Instantiate.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, true); }

        public static void Hold(string key) { Input.held.Add(key); }
        public static void Release(string key) { Input.held.Remove(key); }

        /// <summary>Starts afresh: no objects, scenes, keys or settings.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Kill(g);
            builders.Clear();
            pending.Clear();
            doomed.Clear();
            loads.Clear();
            touching.Clear();
            nextScene = null;
            sceneName = "";
            building = 0;
            Quitting = false;
            Time.frameCount = 0;
            Application.targetFrameRate = 60;
            Input.held.Clear();
            Input.BeginFrame();
            PlayerPrefs.Forget();
        }

        /// <summary>Loads a scene now: every object not kept goes, then the scene's builder runs.</summary>
        public static void Load(string scene)
        {
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) Kill(g);
            sceneName = scene;
            SceneLoads++;
            if (!builders.TryGetValue(scene, out Action build))
            {
                Debug.Log("Scene '" + scene + "' couldn't be loaded");
                return;
            }
            building++;
            try { build(); }
            finally { building--; }
            Flush();
        }

        /// <summary>Runs one frame; events (a click, say) run after Start and before Update.</summary>
        public static void Step(Action events = null)
        {
            Input.BeginFrame();
            Time.frameCount++;
            foreach (Behaviour b in All<Behaviour>())
            {
                if (!b.started && b.awoken && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            events?.Invoke();
            Each("Update");
            // In this stub, physics runs after Update. In Unity, FixedUpdate and the trigger and
            // collision messages come before Update in each frame.
            Physics();
            Each("LateUpdate");
            EndOfFrame();
        }

        internal static void Added(Component c)
        {
            if (c.owner.prefab) return;
            if (building > 0) pending.Add(c);
            else if (c.owner.activeInHierarchy) Wake(c);
        }

        internal static void Activated(GameObject g)
        {
            if (building > 0 || g.prefab) return;
            foreach (Component c in g.components.ToArray()) Wake(c);
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.activeInHierarchy) Activated(child.gameObject);
        }

        private static void Wake(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (c is Behaviour b && Runs(b)) Send(b, "OnEnable");
        }

        private static void Flush()
        {
            if (building > 0) return;
            Component[] woken = pending.ToArray();
            pending.Clear();
            foreach (Component c in woken)
                if (c.owner.activeInHierarchy) Wake(c);
        }

        /// <summary>Calls a message by name, private ones too; what it throws is logged, as Unity does.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            string key = c.GetType().FullName + "." + message + "/" + args.Length;
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = c.GetType(); t != null && method == null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == message && m.GetParameters().Length == args.Length) method = m;
                messages[key] = method;
            }
            if (method == null) return;
            try { method.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        /// <summary>The components of type T on every object now in the scene, in order.</summary>
        private static List<T> All<T>() where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components)
                    if (c is T t) list.Add(t);
            return list;
        }

        private static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.owner.activeInHierarchy; }

        private static void Each(string message)
        {
            foreach (Behaviour b in All<Behaviour>())
                if (b.started && Runs(b)) Send(b, message);
        }

        /// <summary>Sphere overlaps between objects of different hierarchies: trigger or collision messages.</summary>
        private static void Physics()
        {
            List<Collider> colliders = All<Collider>().FindAll(c => !c.destroyed && c.owner.activeInHierarchy);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.transform.root == b.transform.root) continue;
                    // In this stub, contacts come from sphere distance alone. Unity sends these
                    // messages only when one of the pair has a Rigidbody or a CharacterController.
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    Contact(a, b, touching.Contains((a, b)) ? "Stay" : "Enter");
                }
            }
            foreach ((Collider a, Collider b) in touching)
                if (!now.Contains((a, b)) && a && b && a.owner.activeInHierarchy && b.owner.activeInHierarchy) Contact(a, b, "Exit");
            touching = now;
        }

        private static void Contact(Collider a, Collider b, string phase)
        {
            if (a.isTrigger || b.isTrigger)
            {
                Tell(a.owner, "OnTrigger" + phase, b);
                Tell(b.owner, "OnTrigger" + phase, a);
            }
            else
            {
                Tell(a.owner, "OnCollision" + phase, new Collision(b.owner));
                Tell(b.owner, "OnCollision" + phase, new Collision(a.owner));
            }
        }

        private static void Tell(GameObject g, string message, object arg)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) Send(c, message, arg);
        }

        internal static void ScheduleDestroy(Object o, float t) { doomed.Add(new KeyValuePair<Object, float>(o, t)); }

        private static void EndOfFrame()
        {
            float dt = Time.deltaTime;
            KeyValuePair<Object, float>[] due = doomed.ToArray();
            doomed.Clear();
            foreach (KeyValuePair<Object, float> d in due)
            {
                if (d.Value - dt <= 0.0001f) Kill(d.Key);
                else doomed.Add(new KeyValuePair<Object, float>(d.Key, d.Value - dt));
            }
            AsyncOperation ready = loads.Find(a => a.allowSceneActivation);
            string next = nextScene ?? ready?.scene;
            if (next == null) return;
            nextScene = null;
            loads.Clear();
            Load(next);
        }

        private static void Kill(Object o)
        {
            // This stub sends neither OnDisable nor OnDestroy when it destroys an object, unlike
            // Unity, which sends them to the scripts being destroyed.
            if (!o) return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children) Kill(child.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                c.owner.components.Remove(c);
            }
        }

        internal static Object Copy(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = (GameObject)original;
            building++;
            GameObject copy;
            try { copy = Clone(source, null); }
            finally { building--; }
            copy.name = source.name + "(Clone)";
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation.Value;
            }
            Flush();
            return copy;
        }

        private static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                // This stub copies every instance field by reference, private and unserialized
                // ones included, so copies share arrays and lists. Unity's Instantiate copies
                // serialized fields only, gives each copy its own arrays and lists, and leaves
                // other fields at their defaults.
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(n, f.GetValue(c));
                n.owner = copy;
                copy.components.Add(n);
                Added(n);
            }
            foreach (Transform child in source.transform.children)
                if (child) Clone(child.gameObject, copy.transform);
            return copy;
        }
    }
}
