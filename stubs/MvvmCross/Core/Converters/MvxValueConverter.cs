// Stand-in for MvvmCross (not served here): value converters and the registry that finds them
// by name for bindings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Converters
{
    /// <summary>A converter's answer when it has no value: the binding then uses its fallback.</summary>
    public static class MvxBindingConstant
    {
        public static readonly object UnsetValue = new object();
    }

    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter : IMvxValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => MvxBindingConstant.UnsetValue;

        /// <summary>
        /// By default this stub gives UnsetValue for ConvertBack; the MvvmCross base class throws
        /// NotImplementedException instead.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => MvxBindingConstant.UnsetValue;
    }

    public abstract class MvxValueConverter<TFrom> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => MvxConverterCast.TryCast<TFrom>(value, out var from) ? Convert(from, targetType, parameter, culture) : MvxBindingConstant.UnsetValue;

        protected virtual object Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => MvxBindingConstant.UnsetValue;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => ConvertBack(value, parameter, culture);

        /// <summary>
        /// This stub does not pass the target type on, and by default it gives UnsetValue. In
        /// MvvmCross the protected ConvertBack also receives the target type and by default throws
        /// NotImplementedException.
        /// </summary>
        protected virtual object ConvertBack(object value, object parameter, CultureInfo culture)
            => MvxBindingConstant.UnsetValue;
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => MvxConverterCast.TryCast<TFrom>(value, out var from) ? Convert(from, targetType, parameter, culture) : MvxBindingConstant.UnsetValue;

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException($"{GetType().Name} does not convert");

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => MvxConverterCast.TryCast<TTo>(value, out var to) ? ConvertBack(to, targetType, parameter, culture) : MvxBindingConstant.UnsetValue;

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException($"{GetType().Name} does not convert back");
    }

    internal static class MvxConverterCast
    {
        /// <summary>A value of the type, or null for a type that takes null.</summary>
        public static bool TryCast<T>(object value, out T result)
        {
            if (value is T typed)
            {
                result = typed;
                return true;
            }
            result = default;
            return value == null && default(T) == null;
        }
    }

    public interface IMvxValueConverterLookup
    {
        IMvxValueConverter Find(string converterName);
    }

    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter converter);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterRegistry, IMvxValueConverterLookup
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwrite(string name, IMvxValueConverter converter) => _converters[name] = converter;

        public IMvxValueConverter Find(string converterName)
            => converterName != null && _converters.TryGetValue(converterName, out var converter) ? converter : null;

        /// <summary>
        /// Adds each converter class of the assembly (public, concrete, parameterless) under its
        /// name without the "ValueConverter" or "Converter" suffix, unless that name is taken.
        /// </summary>
        public void Fill(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.IsPublic
                                                                 && typeof(IMvxValueConverter).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
            {
                var name = type.Name.EndsWith("ValueConverter", StringComparison.Ordinal) ? type.Name.Substring(0, type.Name.Length - "ValueConverter".Length)
                    : type.Name.EndsWith("Converter", StringComparison.Ordinal) ? type.Name.Substring(0, type.Name.Length - "Converter".Length)
                    : type.Name;
                if (!_converters.ContainsKey(name))
                    _converters[name] = (IMvxValueConverter)Activator.CreateInstance(type);
            }
        }
    }
}

namespace MvvmCross.Converters
{
    /// <summary>Wraps the bound command so that it runs with the binding's converter parameter.</summary>
    public class MvxCommandParameterValueConverter : MvxValueConverter<System.Windows.Input.ICommand, System.Windows.Input.ICommand>
    {
        protected override System.Windows.Input.ICommand Convert(System.Windows.Input.ICommand value, Type targetType, object parameter, CultureInfo culture)
            => new MvxWrappingCommand(value, parameter);

        sealed class MvxWrappingCommand : System.Windows.Input.ICommand
        {
            readonly System.Windows.Input.ICommand _command;
            readonly object _parameter;

            public MvxWrappingCommand(System.Windows.Input.ICommand command, object parameter)
            {
                _command = command;
                _parameter = parameter;
            }

            public event EventHandler CanExecuteChanged
            {
                add => _command.CanExecuteChanged += value;
                remove => _command.CanExecuteChanged -= value;
            }

            public bool CanExecute(object parameter) => _command.CanExecute(_parameter);

            public void Execute(object parameter) => _command.Execute(_parameter);
        }
    }
}
