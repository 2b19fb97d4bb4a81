// Stand-in for the Unity engine (not the engine): objects, components, transforms and behaviours.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }
        internal virtual bool destroyed => false;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Done at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (o) Host.destroyQueue.Add(o);
        }

        /// <summary>Copies a GameObject with its children and components; the copy wakes and starts like any new object.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = ((GameObject)original).Copy(map, null);
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Host.Components<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isDestroyed, inScene = true;
        bool active = true;
        public Transform transform { get; private set; }
        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = Attach(new Transform());
            Host.objects.Add(this);
        }

        internal override bool destroyed => isDestroyed;
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            if (c is Transform t && transform != null)
            {
                components.Remove(transform);
                t.Adopt(transform);
                t.SetParentLocal(transform.parent);
                transform.SetParentLocal(null);
                foreach (var child in transform.children.ToList()) child.SetParentLocal(t);
                transform = t;
            }
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>(components.OfType<T>());
            foreach (var child in transform.children)
                if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        /// <summary>Calls the named message on every script of this object, if it is active.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!this || !activeInHierarchy) return;
            foreach (var c in components.OfType<MonoBehaviour>().ToList()) Host.Call(c, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Scene().Where(g => g.tag == tag).ToArray();

        internal GameObject Copy(Dictionary<Object, Object> map, Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.Adopt(transform);
            foreach (var c in components.Where(c => !(c is Transform)))
                map[c] = copy.Attach(c.Clone());
            copy.transform.SetParentLocal(parent);
            foreach (var child in transform.children.ToList()) child.gameObject.Copy(map, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal override bool destroyed => gameObject.destroyed;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method after delay seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Pending(this, methodName, Host.now + time, 0));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.invokes.Add(new Host.Pending(this, methodName, Host.now + time, repeatRate));
        public static void print(object message) => Debug.Log(message);

        internal override Component Clone()
        {
            var c = (MonoBehaviour)base.Clone();
            c.awoken = c.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        internal void Adopt(Transform old)
        {
            localPosition = old.localPosition; localRotation = old.localRotation; localScale = old.localScale;
        }

        internal Vector3 TransformPoint(Vector3 p)
        {
            var local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? local : parentTransform.TransformPoint(local);
        }
        internal Vector3 InverseTransformPoint(Vector3 world)
        {
            var p = parentTransform == null ? world : parentTransform.InverseTransformPoint(world);
            var v = localRotation.inverse * (p - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }
        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : parentTransform.rotation.inverse * value;
        }
        public Vector3 up => rotation * Vector3.up;

        /// <summary>Setting it keeps the world position and rotation; null unparents.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var pos = position; var rot = rotation;
                SetParentLocal(value);
                position = pos; rotation = rot;
            }
        }
        internal void SetParentLocal(Transform p)
        {
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
        }
        public Transform GetChild(int index) => children[index];

        /// <summary>Moves along the object's own turned axes.</summary>
        public void Translate(Vector3 v) => position += rotation * v;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
