// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour (lifecycle by reflection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string _name;
        public virtual string name { get { return _name; } set { _name = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        internal Object CloneShallow() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent); }

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            else obj.destroyed = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object { return FindObjectsOfType(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type, bool includeInactive = false)
        {
            var res = new List<Object>();
            foreach (var go in GameObject.all.ToArray())
            {
                if (!go.activeInHierarchy && !includeInactive) continue;
                if (type.IsInstanceOfType(go)) res.Add(go);
                foreach (var c in go.components) if (type.IsInstanceOfType(c)) res.Add(c);
            }
            return res.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool _active = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            transform.attach(this);
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf { get { return _active; } }
        internal bool isAsset;
        public bool activeInHierarchy { get { return !destroyed && !isAsset && _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (_active == value) return;
            _active = value;
            if (!Lifecycle.suspended) Lifecycle.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return transform;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            AddExisting(c);
            return c;
        }
        internal void AddExisting(Component c)
        {
            c.attach(this);
            components.Add(c);
            if (!Lifecycle.suspended) Lifecycle.Refresh(this);
        }
        internal void RemoveComponent(Component c)
        {
            if (c is MonoBehaviour mb) Lifecycle.Kill(mb);
            components.Remove(c);
            c.destroyed = true;
        }
        internal void DestroyTree()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyTree();
            foreach (var c in components.ToArray()) if (c is MonoBehaviour mb) Lifecycle.Kill(mb);
            foreach (var c in components) c.destroyed = true;
            transform.SetParent(null);
            destroyed = true;
            all.Remove(this);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T[] GetComponents<T>() { return components.Where(c => c is T).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var res = new List<T>();
            Collect(this, res, includeInactive);
            return res.ToArray();
        }
        static void Collect<T>(GameObject go, List<T> res, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            res.AddRange(go.components.OfType<T>());
            foreach (var t in go.transform.children) Collect(t.gameObject, res, includeInactive);
        }
    }

    public class Component : Object
    {
        GameObject _gameObject;
        internal void attach(GameObject go) { _gameObject = go; }
        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject.transform; } }
        public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set { if (_enabled == value) return; _enabled = value; if (gameObject != null && this is MonoBehaviour mb) Lifecycle.RefreshOne(mb); }
        }
        public bool isActiveAndEnabled { get { return _enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnabled, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            coroutines.Add(c);
            FrameLoop.coroutines.Add(c);
            c.Advance();
            return c;
        }

        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) c.Stop(); }
    }

    static class Lifecycle
    {
        internal static bool suspended;
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static readonly string[] names = { "Awake", "OnEnable", "OnDisable", "Start", "Update", "OnDestroy" };

        internal static MethodInfo Find(MonoBehaviour mb, string name)
        {
            var type = mb.GetType();
            if (!cache.TryGetValue(type, out var map))
            {
                map = new Dictionary<string, MethodInfo>();
                for (var t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (names.Contains(m.Name) && !map.ContainsKey(m.Name) && m.GetParameters().Length == 0) map[m.Name] = m;
                cache[type] = map;
            }
            return map.TryGetValue(name, out var mi) ? mi : null;
        }

        internal static void Call(MonoBehaviour mb, string name)
        {
            var m = Find(mb, name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(mb, null);
                if (r is IEnumerator e && mb.gameObject.activeInHierarchy) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        internal static void Refresh(GameObject go)
        {
            foreach (var c in go.components.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) RefreshOne(mb);
            foreach (var t in go.transform.children.ToArray()) Refresh(t.gameObject);
        }

        internal static void RefreshOne(MonoBehaviour mb)
        {
            bool active = mb.gameObject.activeInHierarchy;
            if (active && !mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            bool want = active && mb.enabled && !mb.destroyed;
            if (want && !mb.onEnabled) { mb.onEnabled = true; Call(mb, "OnEnable"); }
            else if (!want && mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable"); }
            if (!active) foreach (var c in mb.coroutines.ToArray()) c.Stop();
        }

        internal static void Kill(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable"); }
            foreach (var c in mb.coroutines.ToArray()) c.Stop();
            if (mb.awoken) Call(mb, "OnDestroy");
            mb.destroyed = true;
        }
    }
}
