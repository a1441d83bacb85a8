// Stand-in for UnityEngine's services: Debug, Application, PlayerPrefs, Input, Screen, attributes and plain components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[Log] " + message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.WriteLine("[Warning] " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.WriteLine("[Exception] " + exception); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
    }

    public enum RuntimePlatform { Android, IPhonePlayer, WindowsPlayer, LinuxPlayer, OSXPlayer, WindowsEditor, LinuxEditor, OSXEditor }

    public static class Application
    {
        public static string version = "1.0";
        public static string identifier = "com.cardgame";
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isEditor;
        public static int targetFrameRate = -1;
        public static string absoluteURL = "";
        public static event Action<string> deepLinkActivated;
        public static List<string> openedUrls = new List<string>();
        public static bool quitRequested;

        public static string persistentDataPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "cardgame-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static void OpenURL(string url) { openedUrls.Add(url); Console.WriteLine("[OpenURL] " + url); }
        public static void Quit() { quitRequested = true; Console.WriteLine("[Quit] application quit requested"); }
        public static void ActivateDeepLink(string url) { absoluteURL = url; deepLinkActivated?.Invoke(url); }

        static Application() { FrameLoop.resetHooks += () => { openedUrls.Clear(); quitRequested = false; deepLinkActivated = null; absoluteURL = ""; }; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }
    }

    public enum KeyCode { None, Space, Return, Escape }

    public static class Input
    {
        public static HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKey(KeyCode key) { return pressedKeys.Contains(key) || keysDown.Contains(key); }
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
    }

    public class Camera : Behaviour
    {
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); } }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class Material : Object { }
    public class Texture2D : Object { }
    public class Sprite : Object { }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type type) { m_Type0 = type; }
        public RequireComponent(Type type, Type type2) { m_Type0 = type; m_Type1 = type2; }
    }
}
