// Stand-in for Unity's player loop, Time and coroutines: the host steps frames with FrameLoop.step(seconds).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FrameLoop
    {
        public static event Action onFrame;
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static bool inStep;

        public static void step(float seconds)
        {
            inStep = true;
            try
            {
                Time.deltaTime = seconds * Time.timeScale;
                Time.unscaledDeltaTime = seconds;
                Time.time += Time.deltaTime;
                Time.unscaledTime += seconds;
                Time.realtimeSinceStartup += seconds;
                Time.frameCount++;
                var live = GameObject.all.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
                foreach (var mb in live)
                    if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed) { mb.started = true; Lifecycle.Call(mb, "Start"); }
                foreach (var mb in live)
                    if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Lifecycle.Call(mb, "Update");
                foreach (var c in coroutines.ToArray()) if (c.Ready(false)) c.Advance();
                if (onFrame != null)
                    foreach (Action a in onFrame.GetInvocationList())
                        try { a(); } catch (Exception e) { Debug.LogException(e); }
                foreach (var c in coroutines.ToArray()) if (c.Ready(true)) c.Advance();
                Input.keysDown.Clear();
            }
            finally { inStep = false; }
        }

        public static void reset()
        {
            foreach (var go in GameObject.all) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            GameObject.all.Clear();
            coroutines.Clear();
            onFrame = null;
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            Time.frameCount = 0;
            resetHooks?.Invoke();
        }

        internal static event Action resetHooks;

        public static GameObject prefab(string name)
        {
            var go = new GameObject(name) { isAsset = true };
            GameObject.all.Remove(go);
            return go;
        }

        public static void addResource(string path, Object asset) { Resources.registered[path] = asset; }
    }

    public static class Time
    {
        public static float time, deltaTime, unscaledTime, unscaledDeltaTime, realtimeSinceStartup;
        public static float timeScale = 1;
        public static int frameCount;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        public virtual float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        internal void Complete() { progress = 1; isDone = true; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly MonoBehaviour owner;
        object waitingOn;
        float waitStart;
        int waitFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
            FrameLoop.coroutines.Remove(this);
        }

        internal bool Ready(bool endOfFrame)
        {
            if (done) return false;
            if (waitingOn is WaitForEndOfFrame) return endOfFrame && Time.frameCount > waitFrame;
            if (endOfFrame || Time.frameCount <= waitFrame) return false;
            switch (waitingOn)
            {
                case WaitForSeconds w: return Time.time >= waitStart + w.seconds;
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                default: return true;
            }
        }

        internal void Advance()
        {
            while (!done)
            {
                bool moved;
                var top = stack.Peek();
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator e2) { stack.Push(e2); continue; }
                waitingOn = y;
                waitStart = Time.time;
                waitFrame = y is WaitForEndOfFrame && FrameLoop.inStep ? Time.frameCount - 1 : Time.frameCount;
                return;
            }
        }
    }
}
