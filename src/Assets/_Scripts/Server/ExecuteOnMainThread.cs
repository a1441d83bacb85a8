using System;
using System.Collections.Concurrent;
using uFrame.Kernel;

namespace Assets._Scripts.Server
{
    public abstract class ExecuteOnMainThread : SystemServiceMonoBehavior
    {
        private readonly ConcurrentQueue<Tuple<Action, bool>> actions = new ConcurrentQueue<Tuple<Action, bool>>();

        public void Execute(Action action, bool executeOnDestroy = true)
        {
            actions.Enqueue(Tuple.Create(action, executeOnDestroy));
        }

        private void Update()
        {
            Tuple<Action, bool> next;
            while (actions.TryDequeue(out next))
            {
                next.Item1();
            }
        }

        protected override void OnDestroy()
        {
            Tuple<Action, bool> next;
            while (actions.TryDequeue(out next))
            {
                if (next.Item2)
                {
                    next.Item1();
                }
            }
            base.OnDestroy();
        }
    }
}
