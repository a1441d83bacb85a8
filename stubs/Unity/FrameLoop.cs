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
        internal static int frame;

        public static void step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            frame++;
            var live = GameObject.all.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var mb in live)
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed) { mb.started = true; Lifecycle.Call(mb, "Start"); }
            foreach (var mb in live)
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Lifecycle.Call(mb, "Update");
            foreach (var c in coroutines.ToArray()) if (c.Ready()) c.Advance();
            if (onFrame != null)
                foreach (Action a in onFrame.GetInvocationList())
                    try { a(); } catch (Exception e) { Debug.LogException(e); }
            Input.keysDown.Clear();
        }

        public static void reset()
        {
            foreach (var go in GameObject.all) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            GameObject.all.Clear();
            coroutines.Clear();
            onFrame = null;
            Time.time = Time.deltaTime = 0;
            frame = 0;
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
        public static float time, deltaTime;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        public virtual float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        internal void Complete() { progress = 1; isDone = true; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        readonly MonoBehaviour owner;
        object waitingOn;
        float waitStart;
        int waitFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
            FrameLoop.coroutines.Remove(this);
        }

        internal bool Ready()
        {
            if (done || FrameLoop.frame <= waitFrame) return false;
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
                waitFrame = FrameLoop.frame;
                return;
            }
        }
    }
}
