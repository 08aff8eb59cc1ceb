// Stands in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsDead { get { return destroyed; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.IsDead, bNull = (object)b == null || b.IsDead;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }

        public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
    }

    public sealed class GameObject : Object
    {
        internal Component[] components = new Component[0];
        internal bool asset;
        bool active = true;
        readonly Transform ownTransform;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asAsset)
        {
            this.name = name;
            asset = asAsset;
            tag = "Untagged";
            ownTransform = new Transform();
            Attach(ownTransform);
            if (!asAsset) Engine.AddRoot(this);
        }

        public Transform transform { get { return ownTransform; } }
        /// <summary>
        /// Any string is accepted and compared here. Unity throws when a tag that is not defined in
        /// the project is assigned.
        /// </summary>
        public string tag { get; set; }
        public bool CompareTag(string value) { return tag == value; }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Alive: in the scene (not part of a registered prefab) and not destroyed.
        internal bool live { get { return !destroyed && !transform.root.gameObject.asset; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Sync(this);
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            lock (this)
            {
                Component[] next = new Component[components.Length + 1];
                components.CopyTo(next, 0);
                next[components.Length] = c;
                components = next;
            }
        }

        internal void Detach(Component c)
        {
            lock (this)
            {
                components = Array.FindAll(components, x => x != (object)c);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Engine.SyncOne(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed) found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        // This object and everything under it, parents first.
        internal List<GameObject> Hierarchy()
        {
            List<GameObject> all = new List<GameObject>();
            AddHierarchy(all);
            return all;
        }

        void AddHierarchy(List<GameObject> all)
        {
            all.Add(this);
            foreach (Transform child in transform.children) child.gameObject.AddHierarchy(all);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken, enabledNow, started;

        internal override bool IsDead { get { return destroyed || owner == null || owner.destroyed; } }

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner == null ? null : owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (owner != null) Engine.SyncOne(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void StopAllCoroutines() { Engine.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal Transform[] children = new Transform[0];

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        internal Transform() { }

        public Vector3 localEulerAngles { set { localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            // Only the parents' positions are added here. Unity also applies each parent's
            // rotation and scale, so the results differ under a rotated or scaled parent.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public int childCount { get { return children.Length; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform) return;
            Vector3 world = position;
            if (parentTransform != null)
                lock (parentTransform)
                    parentTransform.children = Array.FindAll(parentTransform.children, x => x != (object)this);
            else
                Engine.RemoveRoot(gameObject);
            parentTransform = newParent;
            if (newParent != null)
            {
                lock (newParent)
                {
                    Transform[] next = new Transform[newParent.children.Length + 1];
                    newParent.children.CopyTo(next, 0);
                    next[next.Length - 1] = this;
                    newParent.children = next;
                }
            }
            else if (!gameObject.asset)
            {
                Engine.AddRoot(gameObject);
            }
            // Only the world position is kept here. Unity's SetParent with worldPositionStays also
            // keeps the world rotation and scale by adjusting the local ones.
            if (worldPositionStays) position = world;
            Engine.Sync(gameObject);
        }
    }

    // Deep copy of a hierarchy for Instantiate: new components through their constructors, then public fields
    // (and the engine's own component state) copied, references into the copied hierarchy redirected to the copies.
    static class Cloner
    {
        internal static Object Clone(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            foreach (GameObject g in copy.Hierarchy()) g.asset = false;
            Engine.AddRoot(copy);
            Engine.Sync(copy);
            return (Object)map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name, true);
            copy.tag = source.tag;
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static readonly Assembly Own = typeof(Object).Assembly;

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Object) && t != null; t = t.BaseType)
            {
                bool own = t.Assembly == Own;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && !own) continue;
                    // Private fields of types outside this assembly are not copied here, even when
                    // marked for serialization. Unity's Instantiate copies those fields.
                    if (own || f.IsPublic) f.SetValue(to, Map(f.GetValue(from), map));
                }
            }
        }

        static object Map(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (value is Object && map.TryGetValue(value, out object copy)) return copy;
            if (value is Events.UnityEventBase unityEvent) return unityEvent.CopyMapped(o => Map(o, map));
            if (value is Array array && !array.GetType().GetElementType().IsValueType)
            {
                Array next = (Array)array.Clone();
                for (int i = 0; i < next.Length; i++) next.SetValue(Map(array.GetValue(i), map), i);
                return next;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) list.Add(Map(item, map));
                return list;
            }
            // Any other reference, such as a plain class instance or a dictionary, is shared with
            // the original here. Unity deep-copies serializable classes and leaves fields of types
            // it cannot serialize at their constructed values.
            return value;
        }
    }
}
