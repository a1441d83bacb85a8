// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): a local user from GAME_SOCIAL_USER signs in; achievements, scores and UI calls are recorded.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        void Authenticate(Action<bool, string> callback);
        bool authenticated { get; }
    }

    class LocalUser : ILocalUser
    {
        public string userName { get; }
        public string id { get; }
        public bool authenticated { get; private set; }

        public LocalUser()
        {
            var n = Environment.GetEnvironmentVariable("GAME_SOCIAL_USER");
            userName = string.IsNullOrEmpty(n) ? "Player" : n;
            uint h = 2166136261;
            foreach (var c in userName) h = (h ^ c) * 16777619;
            id = "local-" + h.ToString("x8");
        }

        public void Authenticate(Action<bool> callback) { Authenticate((ok, err) => callback(ok)); }
        public void Authenticate(Action<bool, string> callback)
        {
            authenticated = Environment.GetEnvironmentVariable("GAME_SOCIAL_FAIL") != "1";
            Console.WriteLine("[social] sign-in of " + userName + (authenticated ? " succeeded" : " failed"));
            callback(authenticated, authenticated ? null : "Authentication failed");
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; private set; } = new LocalUser();
        public static List<KeyValuePair<string, double>> reportedProgress = new List<KeyValuePair<string, double>>();
        public static List<KeyValuePair<string, long>> reportedScores = new List<KeyValuePair<string, long>>();
        public static List<string> shownUI = new List<string>();

        static Social()
        {
            FrameLoop.resetHooks += () => { localUser = new LocalUser(); reportedProgress.Clear(); reportedScores.Clear(); shownUI.Clear(); };
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) reportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
            Console.WriteLine("[social] achievement " + achievementID + " " + progress + (ok ? "" : " not reported (not signed in)"));
            callback?.Invoke(ok);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok) reportedScores.Add(new KeyValuePair<string, long>(board, score));
            Console.WriteLine("[social] score " + score + " on " + board + (ok ? "" : " not reported (not signed in)"));
            callback?.Invoke(ok);
        }

        public static void ShowAchievementsUI() { shownUI.Add("achievements"); Console.WriteLine("[social] achievements UI shown"); }
        public static void ShowLeaderboardUI() { shownUI.Add("leaderboard"); Console.WriteLine("[social] leaderboard UI shown"); }
    }
}
