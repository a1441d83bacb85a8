// Stand-in for uFrame's IOC: the container and [Inject] (resolved by field type, static fields too).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using uFrame.Kernel;

namespace uFrame.IOC
{
    [AttributeUsage(AttributeTargets.Field)]
    public class InjectAttribute : Attribute { }

    public class UFrameContainer
    {
        readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        public readonly List<ISystemService> Services = new List<ISystemService>();

        public void RegisterService(ISystemService service)
        {
            Services.Add(service);
            RegisterInstance(service);
        }

        public void RegisterInstance(object instance)
        {
            instances[instance.GetType()] = instance;
            for (var t = instance.GetType().BaseType; t != null && t != typeof(object); t = t.BaseType)
                instances.TryAdd(t, instance);
        }

        public T Resolve<T>() => (T)Resolve(typeof(T));

        public object Resolve(Type type) => instances.TryGetValue(type, out var instance) ? instance : null;

        public void InjectAll()
        {
            foreach (var instance in instances.Values.Distinct().ToList()) Inject(instance);
        }

        public void Inject(object target)
        {
            const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = target.GetType(); t != null; t = t.BaseType)
                foreach (var field in t.GetFields(all))
                {
                    if (!field.IsDefined(typeof(InjectAttribute))) continue;
                    var value = Resolve(field.FieldType);
                    if (value != null) field.SetValue(field.IsStatic ? null : target, value);
                }
        }
    }
}
