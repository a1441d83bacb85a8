// Stand-in for the native share sheet and screenshot plugin: a screenshot is a placeholder file, each share (text, screenshot) is recorded; GAME_SHARE_FAIL=1 makes sharing fail.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class NativeShare
{
    public static readonly List<KeyValuePair<string, string>> shared = new List<KeyValuePair<string, string>>();

    static NativeShare() { FrameLoop.resetHooks += shared.Clear; }

    public static string TakeScreenshot()
    {
        string path = Path.Combine(Application.persistentDataPath, "screenshot.png");
        File.WriteAllBytes(path, new byte[0]);
        Console.WriteLine("[share] screenshot " + path);
        return path;
    }

    public static void Share(string text, string screenshot)
    {
        if (Environment.GetEnvironmentVariable("GAME_SHARE_FAIL") == "1" || screenshot != null && !File.Exists(screenshot))
        {
            throw new InvalidOperationException("share failed");
        }
        shared.Add(new KeyValuePair<string, string>(text, screenshot));
        Console.WriteLine("[share] " + text + (screenshot != null ? " with " + screenshot : ""));
    }
}
