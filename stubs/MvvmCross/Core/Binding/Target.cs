// Stand-in for MvvmCross (not served here): target bindings (what a binding writes to on a view)
// and the registry a platform layer fills with factories per (view type, binding name). Without
// a registered factory, a public property of that name is bound by reflection (two-way when the
// target has a "<Name>Changed" event), else an event of that name runs the bound ICommand.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Binding.Bindings.SourceSteps;

namespace MvvmCross.Binding.Bindings.Target
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }

        MvxBindingMode DefaultMode { get; }

        void SetValue(object value);

        void SubscribeToEvents();

        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        protected object Target { get; private set; }

        public virtual Type TargetType => typeof(object);

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        public abstract void SetValue(object value);

        public virtual void SubscribeToEvents()
        {
        }

        protected virtual void FireValueChanged(object newValue) => ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
                Target = null;
        }
    }

    /// <summary>A target binding that sets the value through SetValueImpl(target, value).</summary>
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        protected MvxConvertingTargetBinding(object target)
            : base(target)
        {
        }

        public override void SetValue(object value)
        {
            var target = Target;
            if (target == null)
                return;
            SetValueImpl(target, value);
        }

        protected abstract void SetValueImpl(object target, object value);
    }

    public class MvxPropertyInfoTargetBinding : MvxTargetBinding
    {
        private readonly PropertyInfo _property;
        private readonly EventInfo _changedEvent;
        private Delegate _handler;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property)
            : base(target)
        {
            _property = property;
            _changedEvent = target.GetType().GetEvent(property.Name + "Changed");
        }

        public override Type TargetType => _property.PropertyType;

        public override MvxBindingMode DefaultMode => _changedEvent != null ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            if (Target != null && _property.CanWrite)
                _property.SetValue(Target, MvxValueCoercion.Coerce(value, _property.PropertyType));
        }

        public override void SubscribeToEvents()
        {
            if (_changedEvent == null || Target == null)
                return;
            _handler = MvxEventHandlers.Create(_changedEvent, () => FireValueChanged(_property.GetValue(Target)));
            _changedEvent.AddEventHandler(Target, _handler);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _handler != null && Target != null)
                _changedEvent.RemoveEventHandler(Target, _handler);
            base.Dispose(isDisposing);
        }
    }

    /// <summary>Runs the bound ICommand (if it can execute) each time the target's event fires.</summary>
    public class MvxEventNameTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _event;
        private readonly Delegate _handler;
        private ICommand _command;

        public MvxEventNameTargetBinding(object target, string eventName)
            : base(target)
        {
            _event = target.GetType().GetEvent(eventName);
            _handler = MvxEventHandlers.Create(_event, Fire);
            _event.AddEventHandler(target, _handler);
        }

        public override Type TargetType => typeof(ICommand);

        public override void SetValue(object value) => _command = value as ICommand;

        private void Fire()
        {
            if (_command != null && _command.CanExecute(null))
                _command.Execute(null);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && Target != null)
                _event.RemoveEventHandler(Target, _handler);
            base.Dispose(isDisposing);
        }
    }

    internal static class MvxEventHandlers
    {
        /// <summary>A handler of the event's delegate type (sender, args) that calls the action.</summary>
        public static Delegate Create(EventInfo eventInfo, Action action)
        {
            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
            var body = System.Linq.Expressions.Expression.Invoke(System.Linq.Expressions.Expression.Constant(action));
            return System.Linq.Expressions.Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactory
    {
        /// <summary>A target binding for the target's binding name, or null.</summary>
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void AddOrOverwrite(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> _factories = new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();

        public void AddOrOverwrite(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory)
            => _factories[(targetType, targetName)] = factory;

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            // The most derived registered type wins; interfaces after the class chain.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                if (_factories.TryGetValue((type, targetName), out var factory))
                    return factory(target);
            }
            foreach (var type in target.GetType().GetInterfaces())
            {
                if (_factories.TryGetValue((type, targetName), out var factory))
                    return factory(target);
            }
            var property = target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(p => p.Name == targetName && p.GetIndexParameters().Length == 0);
            if (property != null)
                return new MvxPropertyInfoTargetBinding(target, property);
            if (target.GetType().GetEvent(targetName) != null)
                return new MvxEventNameTargetBinding(target, targetName);
            return null;
        }
    }

    public static class MvxTargetBindingFactoryRegistryExtensions
    {
        public static void RegisterCustomBindingFactory<TTarget>(this IMvxTargetBindingFactoryRegistry registry, string customName, Func<TTarget, IMvxTargetBinding> creator)
            where TTarget : class
            => registry.AddOrOverwrite(typeof(TTarget), customName, target => creator((TTarget)target));
    }
}
