// Stand-in for the analytics SDK behind FabricEventService: logged events are printed and recorded.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
    public static class Answers
    {
        public static readonly List<string> Logged = new List<string>();

        public static void LogCustom(string eventName)
        {
            Logged.Add(eventName);
            Debug.Log("[Analytics] " + eventName);
        }
    }
}
