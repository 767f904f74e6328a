// Stand-in for MvvmCross (not served here): the IoC container (types, singletons, lazy
// singletons, constructor injection of what resolves, [MvxInject] properties).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve<T>() where T : class;

        bool CanResolve(Type type);

        T Resolve<T>() where T : class;

        object Resolve(Type type);

        bool TryResolve<T>(out T resolved) where T : class;

        bool TryResolve(Type type, out object resolved);

        T GetSingleton<T>() where T : class;

        object GetSingleton(Type type);

        T IoCConstruct<T>() where T : class;

        object IoCConstruct(Type type);

        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;

        void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class;

        void RegisterType(Type interfaceType, Type implementationType);

        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;

        void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class;

        void RegisterSingleton(Type interfaceType, object instance);

        void RegisterSingleton(Type interfaceType, Func<object> constructor);

        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;

        void LazyConstructAndRegisterSingleton(Type interfaceType, Type implementationType);

        void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class MvxInjectAttribute : Attribute
    {
    }

    /// <summary>Fills the [MvxInject] properties of an object from the container.</summary>
    public class MvxPropertyInjector
    {
        public virtual void Inject(object target, IMvxIoCProvider provider)
        {
            foreach (var property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!property.CanWrite || property.GetCustomAttribute<MvxInjectAttribute>(true) == null)
                    continue;
                if (provider.TryResolve(property.PropertyType, out var value))
                    property.SetValue(target, value);
            }
        }
    }

    public class MvxIoCContainer : IMvxIoCProvider
    {
        private sealed class Registration
        {
            public object Instance;
            public Func<object> Factory;
            public bool IsSingleton;
        }

        private readonly object _lock = new object();
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();
        private readonly MvxPropertyInjector _propertyInjector = new MvxPropertyInjector();

        [ThreadStatic]
        private static HashSet<Type> _underConstruction;

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public bool CanResolve(Type type)
        {
            lock (_lock)
                return _registrations.ContainsKey(type);
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (TryResolve(type, out var resolved))
                return resolved;
            throw new InvalidOperationException($"Failed to resolve type {type.FullName}");
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            var found = TryResolve(typeof(T), out var value);
            resolved = value as T;
            return found;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Registration registration;
            lock (_lock)
                _registrations.TryGetValue(type, out registration);
            if (registration == null)
            {
                // An unregistered concrete class is built with its dependencies injected.
                if (type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && FindConstructor(type) != null)
                {
                    resolved = IoCConstruct(type);
                    return true;
                }
                resolved = null;
                return false;
            }
            if (!registration.IsSingleton)
            {
                resolved = registration.Factory();
                return true;
            }
            lock (registration)
            {
                if (registration.Instance == null)
                    registration.Instance = registration.Factory();
                resolved = registration.Instance;
            }
            return true;
        }

        public T GetSingleton<T>() where T : class => (T)GetSingleton(typeof(T));

        public object GetSingleton(Type type)
        {
            Registration registration;
            lock (_lock)
                _registrations.TryGetValue(type, out registration);
            if (registration == null || !registration.IsSingleton)
                throw new InvalidOperationException($"No singleton registered for {type.FullName}");
            return Resolve(type);
        }

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            var constructor = FindConstructor(type)
                ?? throw new InvalidOperationException($"No constructor of {type.FullName} has parameters that all resolve");
            var underConstruction = _underConstruction ?? (_underConstruction = new HashSet<Type>());
            if (!underConstruction.Add(type))
                throw new InvalidOperationException($"Circular dependency while constructing {type.FullName}");
            try
            {
                // A parameter that neither resolves nor can be built gets its declared default
                // value. FindConstructor only chooses constructors where every parameter has a
                // default, is registered or is constructible.
                var arguments = constructor.GetParameters()
                    .Select(p => TryResolve(p.ParameterType, out var value) ? value : p.DefaultValue)
                    .ToArray();
                var instance = constructor.Invoke(arguments);
                _propertyInjector.Inject(instance, this);
                return instance;
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw new InvalidOperationException($"Constructing {type.FullName} failed: {e.InnerException.Message}", e.InnerException);
            }
            finally
            {
                underConstruction.Remove(type);
            }
        }

        private ConstructorInfo FindConstructor(Type type)
        {
            // This stub takes the longest constructor whose parameters can all be met, falling
            // back to shorter ones. MvvmCross takes the constructor with the most parameters and
            // fails when one of them cannot be resolved.
            return type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || CanResolve(p.ParameterType) || IsConstructible(p.ParameterType)));
        }

        private static bool IsConstructible(Type type)
            => type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string)
               && type.GetConstructors().Any(c => c.GetParameters().Length == 0);

        private void Register(Type type, Registration registration)
        {
            lock (_lock)
                _registrations[type] = registration;
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
            => RegisterType(typeof(TFrom), typeof(TTo));

        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Register(typeof(TInterface), new Registration { Factory = () => constructor() });

        public void RegisterType(Type interfaceType, Type implementationType)
            => Register(interfaceType, new Registration { Factory = () => IoCConstruct(implementationType) });

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => RegisterSingleton(typeof(TInterface), instance);

        public void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Register(typeof(TInterface), new Registration { Factory = () => constructor(), IsSingleton = true });

        public void RegisterSingleton(Type interfaceType, object instance)
            => Register(interfaceType, new Registration { Instance = instance, IsSingleton = true });

        public void RegisterSingleton(Type interfaceType, Func<object> constructor)
            => Register(interfaceType, new Registration { Factory = constructor, IsSingleton = true });

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => LazyConstructAndRegisterSingleton(typeof(TInterface), typeof(TType));

        public void LazyConstructAndRegisterSingleton(Type interfaceType, Type implementationType)
            => Register(interfaceType, new Registration { Factory = () => IoCConstruct(implementationType), IsSingleton = true });

        public void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => RegisterSingleton(typeof(TInterface), IoCConstruct(typeof(TType)));
    }
}
