// Stand-in for uFrame's kernel: uFrameKernel, services, components, system loaders and the event aggregator.
using System;
using System.Collections.Generic;
using System.Linq;
using uFrame.IOC;
using UniRx;
using UnityEngine;

namespace uFrame.Kernel
{
    public class EventAggregator
    {
        readonly Dictionary<Type, List<Action<object>>> handlers = new Dictionary<Type, List<Action<object>>>();

        public IObservable<T> GetEvent<T>() => new AnonymousObservable<T>(observer =>
        {
            if (!handlers.TryGetValue(typeof(T), out var list)) handlers[typeof(T)] = list = new List<Action<object>>();
            Action<object> handler = evt => observer.OnNext((T)evt);
            list.Add(handler);
            return new ActionDisposable(() => list.Remove(handler));
        });

        public static event Action<object> published;

        static EventAggregator() { FrameLoop.resetHooks += () => published = null; }

        public void Publish(object evt)
        {
            published?.Invoke(evt);
            if (!handlers.TryGetValue(evt.GetType(), out var list)) return;
            foreach (var handler in list.ToArray())
                if (list.Contains(handler)) handler(evt);
        }
    }

    public interface ISystemService
    {
        void Setup();
        void KernelLoaded();
        CompositeDisposable Disposer { get; }
    }

    public class uFrameKernel : MonoBehaviour
    {
        public static uFrameKernel Instance { get; private set; }
        public static UFrameContainer Container { get; private set; }
        public static EventAggregator EventAggregator { get; private set; }
        public static bool IsKernelLoaded { get; private set; }

        static uFrameKernel() { FrameLoop.resetHooks += reset; }

        protected virtual void Start()
        {
            if (Instance != null) reset();
            Instance = this;
            Container = new UFrameContainer();
            EventAggregator = new EventAggregator();

            var loaders = FindObjectsOfType<SystemLoader>();
            foreach (var loader in loaders) loader.Load();
            foreach (var service in FindObjectsOfType<SystemServiceMonoBehavior>()) Container.RegisterService(service);

            foreach (var loader in loaders) Container.Inject(loader);
            Container.InjectAll();
            foreach (var component in FindObjectsOfType<uFrameComponent>()) Container.Inject(component);

            foreach (var service in Container.Services.ToList()) service.Setup();
            IsKernelLoaded = true;
            foreach (var service in Container.Services.ToList()) service.KernelLoaded();
            foreach (var component in FindObjectsOfType<uFrameComponent>()) component.Load();
        }

        protected virtual void OnDestroy()
        {
            if (Instance == this) reset();
        }

        public static void reset()
        {
            if (Container != null)
                foreach (var service in Container.Services) service.Disposer.Dispose();
            Instance = null;
            Container = null;
            EventAggregator = null;
            IsKernelLoaded = false;
        }
    }

    public class SystemLoader : MonoBehaviour
    {
        public UFrameContainer Container => uFrameKernel.Container;

        public virtual void Load() { }
    }

    public class SystemService : ISystemService
    {
        public CompositeDisposable Disposer { get; } = new CompositeDisposable();

        public virtual void Setup() { }

        public virtual void KernelLoaded() { }

        public IObservable<T> OnEvent<T>() => uFrameKernel.EventAggregator.GetEvent<T>();

        public void Publish<T>(T evt) => uFrameKernel.EventAggregator.Publish(evt);
    }

    public class SystemServiceMonoBehavior : MonoBehaviour, ISystemService
    {
        [NonSerialized] CompositeDisposable disposer;
        public CompositeDisposable Disposer => disposer ??= new CompositeDisposable();

        public virtual void Setup() { }

        public virtual void KernelLoaded() { }

        public IObservable<T> OnEvent<T>() => uFrameKernel.EventAggregator.GetEvent<T>();

        public void Publish<T>(T evt) => uFrameKernel.EventAggregator.Publish(evt);

        protected virtual void OnDestroy() => disposer?.Dispose();
    }

    public class uFrameComponent : MonoBehaviour
    {
        [NonSerialized] CompositeDisposable disposer;
        [NonSerialized] bool loaded;
        public CompositeDisposable Disposer => disposer ??= new CompositeDisposable();

        public virtual void KernelLoaded() { }

        public IObservable<T> OnEvent<T>() => uFrameKernel.EventAggregator.GetEvent<T>();

        public void Publish<T>(T evt) => uFrameKernel.EventAggregator.Publish(evt);

        protected virtual void Start()
        {
            if (uFrameKernel.IsKernelLoaded) Load();
        }

        internal void Load()
        {
            if (loaded) return;
            loaded = true;
            uFrameKernel.Container.Inject(this);
            KernelLoaded();
        }

        protected virtual void OnDestroy() => disposer?.Dispose();
    }
}
