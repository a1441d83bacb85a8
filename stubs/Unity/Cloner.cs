// Stand-in for Unity's Instantiate: copies a GameObject tree with its components' serialized fields, re-pointing inner references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    static class Cloner
    {
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject go) return CloneRoot(go, parent);
            if (original is Component c)
            {
                var copy = CloneRoot(c.gameObject, parent);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            var o = original.CloneShallow();
            o.destroyed = false;
            return o;
        }

        static GameObject CloneRoot(GameObject src, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            bool was = Lifecycle.suspended;
            Lifecycle.suspended = true;
            GameObject root;
            try
            {
                root = Build(src, map);
                foreach (var pair in map)
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)pair.Value, map);
                root.name = src.name + "(Clone)";
                if (parent != null) root.transform.SetParent(parent, false);
            }
            finally { Lifecycle.suspended = was; }
            if (!was) Lifecycle.Refresh(root);
            return root;
        }

        static GameObject Build(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag };
            if (!src.activeSelf) go.SetActive(false);
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyFrom(src.transform);
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.AddExisting(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children)
                Build(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).enabled = b.enabled;
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    bool own = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                    if (!own && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(dst, Map(f.GetValue(src), map));
                }
        }

        static object Map(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is UnityEventBase e) return e.Copy();
            if (v is Array a)
            {
                var na = (Array)a.Clone();
                for (int i = 0; i < na.Length; i++) na.SetValue(Map(na.GetValue(i), map), i);
                return na;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) nl.Add(Map(x, map));
                return nl;
            }
            return v;
        }
    }
}
