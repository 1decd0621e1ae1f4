// Stand-in for Unity's objects, game objects and components, written from what the plugins and
// the example host call. A destroyed object equals null, as Unity's own == does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None, HideAndDontSave = 61 }

    public enum FindObjectsSortMode { None }

    public class Object
    {
        private static int s_nextId;
        internal static readonly List<Object> s_live = new List<Object>();

        private int m_id = ++s_nextId;
        internal bool m_destroyed;

        public Object() { s_live.Add(this); }

        public virtual string name { get; set; } = string.Empty;
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => m_id;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.m_destroyed;
            bool bNull = b is null || b.m_destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => m_id;

        // A plain copy with its own instance id; the program copies only the GUI skin.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Unity also clones a game object's components and children; this shallow copy shares
            // the component list and the transform with the original.
            var copy = (T)original.MemberwiseClone();
            copy.m_id = ++s_nextId;
            s_live.Add(copy);
            return copy;
        }

        // Destroyed at once: a game object takes its components and children with it, and each
        // behaviour gets OnDestroy.
        public static void Destroy(Object obj)
        {
            // Unity waits until the end of the current frame to destroy an object; in this stub
            // the object equals null as soon as this returns.
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.m_children.ToArray()) Destroy(child.gameObject);
                foreach (Component c in go.m_components.ToArray()) Destroy(c);
                go.transform.parent = null;
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.m_awake) PlayerLoop.Send(mb, "OnDestroy");
                c.gameObject.m_components.Remove(c);
            }
            obj.m_destroyed = true;
            s_live.Remove(obj);
        }

        public static T[] FindObjectsByType<T>(FindObjectsSortMode sortMode) where T : Object
        {
            // Only components are filtered by activity here, so an inactive GameObject is still
            // returned; Unity leaves inactive objects out by default.
            var found = new List<T>();
            foreach (Object o in s_live)
                if (o is T t && (!(o is Component c) || c.gameObject.activeInHierarchy)) found.Add(t);
            return found.ToArray();
        }
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            var found = new List<T>();
            foreach (Object o in Object.s_live)
                if (o is T t) found.Add(t);
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private bool m_active = true;

        public GameObject(string name = "")
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; }
        public int layer { get; set; }
        public bool activeInHierarchy => m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // An inactive object (a prefab) holds components that are not awake; they wake when it is
        // activated.
        public void SetActive(bool value)
        {
            // Unity also wakes the components of children that become active with this object; in
            // this stub only this object's own components wake.
            m_active = value;
            if (activeInHierarchy)
                foreach (Component c in m_components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_awake) PlayerLoop.Wake(mb);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (component is MonoBehaviour mb && activeInHierarchy) PlayerLoop.Wake(mb);
            return component;
        }

        private void Attach(Component component)
        {
            component.m_gameObject = this;
            m_components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in m_components)
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            // Unity's GetComponentInParent skips inactive objects by default; this walk does not
            // check whether an object is active.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject go, bool includeInactive, List<T> into)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            into.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.m_children) Collect(child.gameObject, includeInactive, into);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject.transform;
        public override string name { get => m_gameObject.name; set => m_gameObject.name = value; }

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
        public T GetComponentInParent<T>() => m_gameObject.GetComponentInParent<T>();
        public T GetComponentInChildren<T>() => m_gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    // Positions are world positions; a child does not follow its parent.
    public sealed class Transform : Component
    {
        internal readonly List<Transform> m_children = new List<Transform>();
        private Transform m_parent;

        public Vector3 position { get; set; }

        public Transform parent
        {
            get => m_parent;
            set
            {
                m_parent?.m_children.Remove(this);
                m_parent = value;
                value?.m_children.Add(this);
            }
        }

        public Transform root => m_parent == null ? this : m_parent.root;

        public Transform Find(string childName)
        {
            // Unity's Transform.Find also takes a path such as "a/b"; this stub matches only a
            // direct child's name.
            foreach (Transform child in m_children)
                if (child.gameObject.name == childName) return child;
            return null;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awake;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public static class LayerMask
    {
        private static readonly string[] Layers = { "Default", "piece" };

        public static int NameToLayer(string layerName) => Array.IndexOf(Layers, layerName);
    }
}
