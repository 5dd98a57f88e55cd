// Stand-in for the Unity engine's player loop: the frame, the life cycle, coroutines, Instantiate
// and scene loading, with the few calls the host needs (Frame, Press, LoadScene, Contact).
// See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double wakeAt;
        internal int frame;
        internal bool done;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int loading, frame, sceneToLoad = -1;
        internal static double now;
        internal static AsyncOperation asyncLoad;
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>The host's build settings: makes the objects of scene n.</summary>
        public static Action<int> BuildScene = n => { };
        public static int Scene { get; private set; }
        public static bool Quit { get; internal set; }
        /// <summary>Each method name the Android activity stand-in was called with.</summary>
        public static readonly List<string> AndroidCalls = new List<string>();
        /// <summary>Exceptions thrown by scripts: logged and passed over, as Unity does.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static IEnumerable<GameObject> Roots { get { return objects.Where(o => o.transform.parent == null).ToList(); } }

        /// <summary>The key is down in the next frame only.</summary>
        public static void Press(KeyCode key) { pressed.Add(key); }

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, then destroys and a scene load.</summary>
        public static void Frame()
        {
            frame++;
            // Each frame is a fixed step of timeScale / 30 seconds, as if running at 30 frames a
            // second, unlike Unity, whose deltaTime is the measured frame time.
            Time.deltaTime = Time.timeScale / 30f;
            now += Time.deltaTime;
            down = pressed;
            pressed = new HashSet<KeyCode>();
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in live)
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            }
            foreach (MonoBehaviour b in live) if (Runs(b) && b.started) Call(b, "Update");
            foreach (Coroutine co in coroutines.ToList())
            {
                if (!co.done && co.frame < frame && now + 1e-5 >= co.wakeAt) Step(co);
            }
            foreach (MonoBehaviour b in live) if (Runs(b) && b.started) Call(b, "LateUpdate");
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            StopDeadCoroutines();
            if (asyncLoad != null && asyncLoad.allowSceneActivation)
            {
                sceneToLoad = asyncLoad.scene;
                asyncLoad = null;
            }
            if (sceneToLoad >= 0) LoadScene(sceneToLoad);
        }

        static bool Runs(MonoBehaviour b) { return !b.dead && b.enabled && b.gameObject.activeInHierarchy; }

        /// <summary>Destroys every root object, then has the host make scene n and wakes it.</summary>
        public static void LoadScene(int n)
        {
            sceneToLoad = -1;
            foreach (GameObject root in Roots) DestroyNow(root);
            StopDeadCoroutines();
            Scene = n;
            loading++;
            BuildScene(n);
            loading--;
            foreach (GameObject root in Roots) if (root.activeSelf) Activate(root);
        }

        /// <summary>Clears every object, coroutine, key, time and record, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject root in Roots) DestroyNow(root);
            destroyQueue.Clear();
            coroutines.Clear();
            pressed.Clear();
            down.Clear();
            asyncLoad = null;
            sceneToLoad = -1;
            now = 0;
            Time.timeScale = 1;
            Quit = false;
            AndroidCalls.Clear();
            Errors.Clear();
        }

        static void DestroyNow(Object o)
        {
            GameObject g = o as GameObject;
            if (g == null)
            {
                o.destroyed = true;
                if (o is Component c) c.go.components.Remove(c);
                return;
            }
            if (g.destroyed) return;
            for (int i = g.transform.childCount - 1; i >= 0; i--) DestroyNow(g.transform.GetChild(i).gameObject);
            g.destroyed = true;
            g.transform.parent = null;
            objects.Remove(g);
        }

        internal static void StopDeadCoroutines()
        {
            foreach (Coroutine co in coroutines) co.done |= co.owner.dead || !co.owner.gameObject.activeInHierarchy;
            coroutines.RemoveAll(co => co.done);
        }

        internal static void Step(Coroutine co)
        {
            bool more = false;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
            }
            if (!more)
            {
                co.done = true;
                coroutines.Remove(co);
                return;
            }
            co.frame = frame;
            // Any yield other than WaitForSeconds, including a nested Coroutine or IEnumerator,
            // waits just one frame here; Unity waits until a yielded coroutine finishes.
            co.wakeAt = co.routine.Current is WaitForSeconds w ? now + w.seconds : now;
        }

        /// <summary>Awake once, then OnEnable, for each script of an object that became active, and its active children.</summary>
        internal static void Activate(GameObject g)
        {
            if (loading > 0) return;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Wake(b);
            for (int i = 0; i < g.transform.childCount; i++)
            {
                GameObject child = g.transform.GetChild(i).gameObject;
                if (child.activeSelf) Activate(child);
            }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b == null) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b.dead) Call(b, "OnEnable");
        }

        /// <summary>Calls a script's method, public or private, by name; null where it has none.</summary>
        public static object Call(Component target, string method, params object[] args)
        {
            MethodInfo m = Method(target, method, args.Length);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Report(e);
            }
            return null;
        }

        public static bool Has(Component target, string method, int argCount)
        {
            return Method(target, method, argCount) != null;
        }

        static MethodInfo Method(Component target, string method, int argCount)
        {
            string key = target.GetType().FullName + "." + method + "/" + argCount;
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == argCount);
                }
                methods[key] = m;
            }
            return m;
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        /// <summary>
        /// The physics engine's contact between two objects: a trigger enter where either collider is a
        /// trigger, else a collision enter or exit, sent to both. No contact where a collider is off.
        /// </summary>
        public static void Contact(GameObject a, GameObject b, bool enter)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled) return;
            bool trigger = ca.isTrigger || cb.isTrigger;
            // No OnTriggerExit2D is ever sent, and neither object needs a Rigidbody2D; Unity sends
            // trigger exits and gives no contact messages between two colliders that both lack a
            // Rigidbody2D.
            if (trigger && !enter) return;
            foreach (var pair in new[] { (a, cb), (b, ca) })
            {
                foreach (MonoBehaviour s in pair.Item1.components.OfType<MonoBehaviour>().ToList())
                {
                    if (trigger) Call(s, "OnTriggerEnter2D", pair.Item2);
                    else Call(s, enter ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D(pair.Item2));
                }
            }
        }

        /// <summary>
        /// Instantiate: copies the hierarchy, then the public and serialized fields of each component,
        /// pointing references into the copied hierarchy at the copy.
        /// </summary>
        internal static T Copy<T>(T original, Vector3? position) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            loading++;
            GameObject copy = CopyObject(source, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
            {
                if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            }
            copy.name = source.name + "(Clone)";
            copy.transform.position = position ?? source.transform.position;
            loading--;
            if (copy.activeSelf) Activate(copy);
            return (T)map[original];
        }

        static GameObject CopyObject(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, self = source.self };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(n);
                map[c] = n;
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                GameObject child = CopyObject(source.transform.GetChild(i).gameObject, map);
                child.transform.parent = copy.transform;
                child.transform.localPosition = source.transform.GetChild(i).localPosition;
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
                    if (!Serialized(f.FieldType)) continue;
                    object v = f.GetValue(from);
                    if (v is Array a)
                    {
                        Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                        for (int i = 0; i < a.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
                        v = n;
                    }
                    f.SetValue(to, Map(v, map));
                }
            }
        }

        static bool Serialized(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
            // List<T> and [Serializable] class fields are not copied, so a copy keeps its own
            // initial values, while Unity's Instantiate copies them; public [NonSerialized] fields
            // are copied here, which Unity skips.
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t);
        }

        static object Map(object v, Dictionary<Object, Object> map)
        {
            return v is Object o && map.TryGetValue(o, out Object n) ? n : v;
        }
    }
}
