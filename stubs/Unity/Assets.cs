// Stand-in for UnityEngine's assets: Resources (data from the output's Resources folder, placeholders for art), ScriptableObject, TextAsset, AudioClip, AudioSource, Animator.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly string[] exts = { ".json", ".txt", ".bytes", "" };

        static Resources() { FrameLoop.resetHooks += () => { loaded.Clear(); registered.Clear(); }; }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type type)
        {
            if (registered.TryGetValue(path, out var r) && type.IsInstanceOfType(r)) return r;
            var key = type.FullName + ":" + path;
            if (loaded.TryGetValue(key, out var done)) return done;
            var file = exts.Select(e => Path.Combine(AppContext.BaseDirectory, "Resources", path + e)).FirstOrDefault(File.Exists);
            Object o;
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                if (file == null) return null;
                o = ScriptableObject.CreateInstance(type);
                JsonConvert.PopulateObject(File.ReadAllText(file), o);
            }
            else if (file != null && type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset(File.ReadAllBytes(file));
            else if (type == typeof(TextAsset)) return null;
            else if (type == typeof(Object) || type == typeof(GameObject)) o = FrameLoop.prefab(Path.GetFileName(path));
            else if (typeof(Component).IsAssignableFrom(type)) o = FrameLoop.prefab(Path.GetFileName(path)).AddComponent(type);
            else o = (Object)Activator.CreateInstance(type, true);
            o.name = Path.GetFileName(path);
            loaded[key] = o;
            return o;
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(data); } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public List<string> played = new List<string>();

        public void PlayOneShot(AudioClip c)
        {
            played.Add(c.name);
            Console.WriteLine("[sound] " + c.name);
        }
        public void Stop() { }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> hashes = new Dictionary<int, string>();
        public List<string> playedStates = new List<string>();
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public static int StringToHash(string name)
        {
            int h = name.Aggregate(17, (a, ch) => unchecked(a * 31 + ch));
            hashes[h] = name;
            return h;
        }
        public void Play(string stateName) { playedStates.Add(stateName); }
        public void Play(int stateNameHash) { Play(hashes.TryGetValue(stateNameHash, out var n) ? n : stateNameHash.ToString()); }
        public void Play(int stateNameHash, int layer, float normalizedTime) { Play(stateNameHash); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var b) && b; }
    }
}
