// Stand-in for the Unity engine (objects, components, transforms): not Unity, only what the game's
// scripts call, with Unity's null for destroyed objects. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool dead { get { return destroyed; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.dead, bNull = (object)b == null || b.dead;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object o) { return ReferenceEquals(this, o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object o) { Engine.destroyQueue.Add(o); }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Engine.Copy(original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Copy(original, position);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool self = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            Attach(new Transform());
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return self; } }

        public bool activeInHierarchy
        {
            get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            self = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
            if (was && !activeInHierarchy) Engine.StopDeadCoroutines();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            if (Engine.loading == 0 && activeInHierarchy) Engine.Wake(c as MonoBehaviour);
            return c;
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        /// <summary>
        /// An undefined tag gives null here, and an empty array from FindGameObjectsWithTag, unlike
        /// Unity, which throws for both.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>Calls the method, public or private, on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is passed over silently here; Unity's default
            // SendMessage logs an error when nothing receives it.
            object[] args = value == null ? new object[0] : new[] { value };
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(b, methodName, args);
            }
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }

        public Transform transform { get { return go.transform; } }

        public string tag { get { return go.tag; } set { go.tag = value; } }

        public override string name { get { return go.name; } set { go.name = value; } }

        internal override bool dead { get { return destroyed || go.destroyed; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs to the first yield at once; an inactive object starts none.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(co);
            Engine.Step(co);
            return co;
        }
    }

    /// <summary>Local position and scale under a parent; no rotation.</summary>
    public class Transform : Component
    {
        Vector3 local;
        Vector3 scale = new Vector3(1, 1, 1);
        Transform par;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 localScale { get { return scale; } set { scale = value; } }

        internal Vector3 lossyScale { get { return par == null ? scale : Vector3.Scale(par.lossyScale, scale); } }

        public Vector3 position
        {
            get { return par == null ? local : par.position + Vector3.Scale(local, par.lossyScale); }
            set
            {
                if (par == null) { local = value; return; }
                Vector3 d = value - par.position, s = par.lossyScale;
                local = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
            }
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get { return par; }
            set
            {
                Vector3 world = position;
                if (par != null) par.children.Remove(this);
                par = value;
                if (par != null) par.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Only a direct child's name is matched here; Unity's Find also takes a path such as a/b
        /// through descendants.
        /// </summary>
        public Transform Find(string childName) { return children.FirstOrDefault(c => c.name == childName); }

        public void Translate(Vector3 translation) { position += translation; }

        public Vector3 right { get { return new Vector3(1, 0, 0); } }

        public Vector3 up { get { return new Vector3(0, 1, 0); } }

        public Quaternion rotation { get { return Quaternion.identity; } }
    }
}
