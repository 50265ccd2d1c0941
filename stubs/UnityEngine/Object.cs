// A stand-in for the Unity engine, not the engine: objects, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool gone, doomed;

        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a?.Live(), b?.Live()); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        Object Live() { return gone ? null : this; }

        public static void Destroy(Object o) {
            if (o != null && !o.doomed) {
                o.doomed = true;
                Engine.doomed.Add(o);
            }
        }

        public static void DontDestroyOnLoad(Object o) {
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            // A child's call marks its root, so the whole hierarchy survives a load. Unity accepts
            // only root objects and ignores the call for a child with a warning.
            g.transform.root.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object {
            foreach (GameObject g in Engine.Live())
                foreach (Component c in g.comps)
                    if (c is T t) return t;
            return null;
        }

        // Copies the original's whole hierarchy, every component's fields with it, and re-points
        // references inside the hierarchy at the copies.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            GameObject g = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = g.Copy(map);
            foreach (Object o in map.Values)
                if (o is Component c) c.Fix(map);
            copy.transform.parent = null;
            // The copy is switched on even when the original is an inactive prefab, and the
            // rotation argument is ignored. Unity keeps the original's active state and applies
            // the rotation.
            copy.active = true;
            copy.transform.position = position;
            return map[original];
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> comps = new List<Component>();
        internal bool active = true, kept;

        public GameObject(string name) : this(name, true) { }
        GameObject(string name, bool withTransform) {
            this.name = name;
            if (withTransform) transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new() {
            foreach (RequireComponent r in typeof(T).GetCustomAttributes<RequireComponent>(true))
                if (comps.All(c => !r.type.IsInstanceOfType(c)))
                    Add((Component)Activator.CreateInstance(r.type));
            return (T)Add(new T());
        }
        Component Add(Component c) {
            c.gameObject = this;
            c.name = name;
            comps.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class {
            foreach (Component c in comps)
                if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class {
            return comps.OfType<T>().ToArray();
        }

        public static GameObject Find(string name) {
            return Engine.Live().FirstOrDefault(g => g.name == name);
        }
        public static GameObject FindGameObjectWithTag(string tag) {
            return Engine.Live().FirstOrDefault(g => g.tag == tag);
        }

        internal GameObject Copy(Dictionary<Object, Object> map) {
            var g = new GameObject(name + (transform.parent == null ? "(Clone)" : ""), false) { tag = tag, layer = layer, active = active };
            map[this] = g;
            foreach (Component c in comps) {
                Component k = c.Clone();
                map[c] = k;
                g.Add(k);
                if (k is Transform t) g.transform = t;
            }
            foreach (Transform child in transform.children) child.gameObject.Copy(map);
            return g;
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal Component Clone() { return (Component)MemberwiseClone(); }

        // After a copy: references into the copied hierarchy point at the copies, arrays are the
        // copy's own.
        internal void Fix(Dictionary<Object, Object> map) {
            for (Type t = GetType(); t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    object v = f.GetValue(this);
                    if (v is Object o && map.TryGetValue(o, out Object k)) f.SetValue(this, k);
                    else if (v is Array a) f.SetValue(this, a.Clone());
                }
            Copied(map);
        }
        internal virtual void Copied(Dictionary<Object, Object> map) { }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool awoken, started;

        /// <summary>
        /// Returns nothing here, while Unity returns a Coroutine handle. The routine still runs to
        /// its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            Engine.Step(new Engine.Routine { owner = this, it = routine });
        }

        internal override void Copied(Dictionary<Object, Object> map) { awoken = started = false; }
    }

    public class Transform : Component {
        Transform up;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Setting the parent keeps localPosition, so the world position moves. Unity's parent
        /// setter keeps the world position instead.
        /// </summary>
        public Transform parent {
            get { return up; }
            set {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }
        public Transform root { get { return up == null ? this : up.root; } }

        internal Vector3 lossyScale {
            get {
                Vector3 s = up == null ? new Vector3(1, 1, 1) : up.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        // World position: the parent's position plus its world scale times localPosition (no rotation).
        public Vector3 position {
            get {
                if (up == null) return localPosition;
                Vector3 p = up.position, s = up.lossyScale;
                return new Vector3(p.x + s.x * localPosition.x, p.y + s.y * localPosition.y, p.z + s.z * localPosition.z);
            }
            set {
                if (up == null) { localPosition = value; return; }
                Vector3 p = up.position, s = up.lossyScale;
                localPosition = new Vector3((value.x - p.x) / s.x, (value.y - p.y) / s.y, (value.z - p.z) / s.z);
            }
        }

        public void Translate(Vector3 translation) { position = position + TransformDirection(translation); }
        /// <summary>
        /// Returns the direction unchanged, since transforms here have no rotation. Unity rotates
        /// it by the transform's rotation.
        /// </summary>
        public Vector3 TransformDirection(Vector3 direction) { return direction; }

        internal override void Copied(Dictionary<Object, Object> map) {
            children = children.Select(c => (Transform)map[c]).ToList();
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class WaitForSeconds {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
