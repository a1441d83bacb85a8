// Stand-in for UniRx: Subscribe, AddTo, CompositeDisposable and Observable.Timer/Interval on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public static class Observable
    {
        const double Tolerance = 0.001;

        public static IObservable<long> Timer(TimeSpan dueTime) => OnFrames(dueTime.TotalSeconds, 0);

        public static IObservable<long> Interval(TimeSpan period) => OnFrames(period.TotalSeconds, period.TotalSeconds);

        static IObservable<long> OnFrames(double due, double period) => new AnonymousObservable<long>(o =>
        {
            double next = Time.time + due;
            long count = 0;
            bool live = true;
            Action tick = null;
            tick = () =>
            {
                while (live && Time.time + Tolerance >= next)
                {
                    o.OnNext(count++);
                    if (period <= 0)
                    {
                        live = false;
                        FrameLoop.onFrame -= tick;
                        o.OnCompleted();
                    }
                    next += period;
                }
            };
            FrameLoop.onFrame += tick;
            return new ActionDisposable(() => { live = false; FrameLoop.onFrame -= tick; });
        });
    }

    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) => source.Subscribe(new AnonymousObserver<T>(onNext));
    }

    public static class DisposableExtensions
    {
        public static T AddTo<T>(this T disposable, CompositeDisposable container) where T : IDisposable
        {
            container.Add(disposable);
            return disposable;
        }
    }

    public class CompositeDisposable : IDisposable
    {
        readonly List<IDisposable> items = new List<IDisposable>();
        bool disposed;

        public void Add(IDisposable item)
        {
            if (disposed) item.Dispose();
            else items.Add(item);
        }

        public void Dispose()
        {
            disposed = true;
            var all = items.ToArray();
            items.Clear();
            foreach (var item in all) item.Dispose();
        }
    }

    internal class AnonymousObservable<T> : IObservable<T>
    {
        readonly Func<IObserver<T>, IDisposable> subscribe;
        public AnonymousObservable(Func<IObserver<T>, IDisposable> subscribe) { this.subscribe = subscribe; }
        public IDisposable Subscribe(IObserver<T> observer) => subscribe(observer);
    }

    internal class AnonymousObserver<T> : IObserver<T>
    {
        readonly Action<T> onNext;
        public AnonymousObserver(Action<T> onNext) { this.onNext = onNext; }
        public void OnNext(T value) => onNext(value);
        public void OnError(Exception error) => throw error;
        public void OnCompleted() { }
    }

    internal class ActionDisposable : IDisposable
    {
        Action dispose;
        public ActionDisposable(Action dispose) { this.dispose = dispose; }
        public void Dispose() { dispose?.Invoke(); dispose = null; }
    }
}
