// Stand-in for UnityEngine's services: Debug, Application, Input, Screen, attributes and plain components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[Log] " + message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("[Exception] " + exception); }
    }

    public static class Application
    {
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

        static Application() { FrameLoop.resetHooks += () => { openedUrls.Clear(); quitRequested = false; deepLinkActivated = null; absoluteURL = ""; }; }
    }

    public enum KeyCode { Space, Escape }

    public static class Input
    {
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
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
    }

    public class Material : Object { }
    public class Sprite : Object { }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type type) { m_Type0 = type; }
    }
}
