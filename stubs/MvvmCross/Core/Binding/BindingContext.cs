// Stand-in for MvvmCross (not served here): binding contexts (the data context and the bindings
// of a view), their owners, and the default binding name per view type.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }

        event EventHandler DataContextChanged;

        /// <summary>Runs the action once the data context is set (now, if it is).</summary>
        void DelayBind(Action action);

        void RegisterBinding(object target, IMvxUpdateableBinding binding);

        /// <summary>Binds the target by the descriptions, against the current and later data contexts.</summary>
        void AddBindings(object target, IEnumerable<MvxBindingDescription> descriptions);

        void ClearBindings(object target);

        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public interface IMvxBindable : IMvxBindingContextOwner, IMvxDataConsumer
    {
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<KeyValuePair<object, IMvxUpdateableBinding>> _bindings = new List<KeyValuePair<object, IMvxUpdateableBinding>>();
        private readonly List<Action> _delayedActions = new List<Action>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value))
                    return;
                _dataContext = value;
                foreach (var binding in _bindings.Select(b => b.Value).ToList())
                    binding.DataContext = value;
                if (value != null)
                    RunDelayedActions();
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void DelayBind(Action action)
        {
            _delayedActions.Add(action);
            if (_dataContext != null)
                RunDelayedActions();
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
            => _bindings.Add(new KeyValuePair<object, IMvxUpdateableBinding>(target, binding));

        public void AddBindings(object target, IEnumerable<MvxBindingDescription> descriptions)
        {
            foreach (var description in descriptions)
            {
                var binding = new MvxFullBinding(target, description);
                binding.DataContext = _dataContext;
                RegisterBinding(target, binding);
            }
        }

        public void ClearBindings(object target)
        {
            foreach (var binding in _bindings.Where(b => ReferenceEquals(b.Key, target)).ToList())
            {
                _bindings.Remove(binding);
                binding.Value.Dispose();
            }
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings)
                binding.Value.Dispose();
            _bindings.Clear();
            _delayedActions.Clear();
        }

        private void RunDelayedActions()
        {
            var actions = _delayedActions.ToList();
            _delayedActions.Clear();
            foreach (var action in actions)
                action();
        }
    }

    /// <summary>A binding context whose first bindings are made once the data context is set.</summary>
    public class MvxTaskBasedBindingContext : MvxBindingContext
    {
        /// <summary>
        /// This stub adds nothing to MvxBindingContext, so its bindings are made on the caller's
        /// thread at once, while MvvmCross's task-based context makes them on a background task.
        /// </summary>
        public MvxTaskBasedBindingContext(object dataContext = null)
            : base(dataContext)
        {
        }
    }

    public interface IMvxBindingNameRegistry
    {
        void AddOrOverwrite(Type type, string name);
    }

    public interface IMvxBindingNameLookup
    {
        /// <summary>The binding name used when a binding names no target property, or null.</summary>
        string DefaultFor(Type type);
    }

    public class MvxBindingNameRegistry : IMvxBindingNameRegistry, IMvxBindingNameLookup
    {
        private readonly Dictionary<Type, string> _names = new Dictionary<Type, string>();

        public void AddOrOverwrite(Type type, string name) => _names[type] = name;

        public string DefaultFor(Type type)
        {
            for (var current = type; current != null; current = current.BaseType)
            {
                if (_names.TryGetValue(current, out var name))
                    return name;
            }
            return type.GetInterfaces().Select(i => _names.TryGetValue(i, out var name) ? name : null).FirstOrDefault(n => n != null);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static void CreateBindingContext(this IMvxBindingContextOwner owner)
            => owner.BindingContext = new MvxBindingContext();

        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action)
            => owner.BindingContext.DelayBind(action);

        public static void ClearAllBindings(this IMvxBindingContextOwner owner)
            => owner.BindingContext?.ClearAllBindings();

        public static void ClearBindings(this IMvxBindingContextOwner owner, object target)
            => owner.BindingContext?.ClearBindings(target);
    }
}
