// Stand-in for MvvmCross (not served here): source steps, which read and write a path
// ("Account.Name", "Items[2]", "" for the whole source) on the data context and report changes
// from INotifyPropertyChanged / INotifyCollectionChanged along the path; and value combiners.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MvvmCross.Converters;

namespace MvvmCross.Binding.Bindings.SourceSteps
{
    public interface IMvxSourceStep : IDisposable
    {
        object DataContext { get; set; }

        Type SourceType { get; }

        object GetValue();

        void SetValue(object value);

        event EventHandler Changed;
    }

    /// <summary>One step of a source path: a property, or an indexer with its arguments.</summary>
    public sealed class MvxSourcePathPart
    {
        public MvxSourcePathPart(string propertyName, object[] index = null)
        {
            PropertyName = propertyName;
            Index = index;
        }

        public string PropertyName { get; }

        public object[] Index { get; }

        public override string ToString() => Index == null ? PropertyName : "[" + string.Join(",", Index) + "]";

        /// <summary>Parts of a dotted path, with [n] / [key] indexers.</summary>
        public static IReadOnlyList<MvxSourcePathPart> Parse(string path)
        {
            var parts = new List<MvxSourcePathPart>();
            if (string.IsNullOrWhiteSpace(path) || path.Trim() == ".")
                return parts;
            foreach (var token in path.Split('.'))
            {
                var rest = token.Trim();
                var bracket = rest.IndexOf('[');
                var name = bracket < 0 ? rest : rest.Substring(0, bracket);
                if (name.Length > 0)
                    parts.Add(new MvxSourcePathPart(name));
                while (bracket >= 0)
                {
                    var end = rest.IndexOf(']', bracket);
                    var key = rest.Substring(bracket + 1, end - bracket - 1).Trim().Trim('"', '\'');
                    parts.Add(new MvxSourcePathPart(null, new object[] { int.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? (object)i : key }));
                    bracket = rest.IndexOf('[', end);
                }
            }
            return parts;
        }

        /// <summary>Parts of a lambda such as vm => vm.Account.Items[key].Name.</summary>
        public static IReadOnlyList<MvxSourcePathPart> Parse(LambdaExpression expression)
        {
            var parts = new List<MvxSourcePathPart>();
            var current = expression.Body;
            while (true)
            {
                while (current is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                    current = unary.Operand;
                if (current == expression.Parameters[0])
                    return parts;
                switch (current)
                {
                    case MemberExpression member:
                        parts.Insert(0, new MvxSourcePathPart(member.Member.Name));
                        current = member.Expression;
                        break;
                    case MethodCallExpression call when call.Method.Name == "get_Item":
                        parts.Insert(0, new MvxSourcePathPart(null, call.Arguments.Select(Evaluate).ToArray()));
                        current = call.Object;
                        break;
                    case IndexExpression index:
                        parts.Insert(0, new MvxSourcePathPart(null, index.Arguments.Select(Evaluate).ToArray()));
                        current = index.Object;
                        break;
                    case BinaryExpression arrayIndex when arrayIndex.NodeType == ExpressionType.ArrayIndex:
                        parts.Insert(0, new MvxSourcePathPart(null, new[] { Evaluate(arrayIndex.Right) }));
                        current = arrayIndex.Left;
                        break;
                    default:
                        throw new ArgumentException($"Binding path not supported: {expression}");
                }
            }
        }

        private static object Evaluate(Expression expression)
            => expression is ConstantExpression constant ? constant.Value : Expression.Lambda(expression).Compile().DynamicInvoke();
    }

    /// <summary>Follows a path from the data context, re-reading it when any object on it changes.</summary>
    public class MvxPathSourceStep : IMvxSourceStep
    {
        private readonly IReadOnlyList<MvxSourcePathPart> _parts;
        private readonly List<object> _listenedTo = new List<object>();
        private object _dataContext;

        public MvxPathSourceStep(IReadOnlyList<MvxSourcePathPart> parts)
        {
            _parts = parts;
        }

        public event EventHandler Changed;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                Listen();
            }
        }

        public Type SourceType
        {
            get
            {
                if (_parts.Count == 0)
                    return _dataContext?.GetType() ?? typeof(object);
                var owner = Walk(_parts.Count - 1);
                if (owner == null || owner == MvxBindingConstant.UnsetValue)
                    return typeof(object);
                var part = _parts[_parts.Count - 1];
                return FindProperty(owner.GetType(), part)?.PropertyType ?? typeof(object);
            }
        }

        /// <summary>The value at the end of the path, or MvxBindingConstant.UnsetValue when the path breaks.</summary>
        public object GetValue() => Walk(_parts.Count);

        public void SetValue(object value)
        {
            if (_parts.Count == 0)
                return;
            var owner = Walk(_parts.Count - 1);
            if (owner == null || owner == MvxBindingConstant.UnsetValue)
                return;
            var part = _parts[_parts.Count - 1];
            var property = FindProperty(owner.GetType(), part);
            if (property == null || !property.CanWrite)
                return;
            property.SetValue(owner, MvxValueCoercion.Coerce(value, property.PropertyType), part.Index);
        }

        public void Dispose() => Unlisten();

        private object Walk(int count)
        {
            var current = _dataContext;
            for (var i = 0; i < count; i++)
            {
                if (current == null || current == MvxBindingConstant.UnsetValue)
                    return MvxBindingConstant.UnsetValue;
                current = Read(current, _parts[i]);
            }
            return current;
        }

        private static object Read(object owner, MvxSourcePathPart part)
        {
            var property = FindProperty(owner.GetType(), part);
            // An override that declares only a setter reads through the base declaration.
            while (property != null && !property.CanRead && property.DeclaringType?.BaseType != null)
                property = FindProperty(property.DeclaringType.BaseType, part);
            if (property == null || !property.CanRead)
                return MvxBindingConstant.UnsetValue;
            try
            {
                return property.GetValue(owner, part.Index);
            }
            catch (TargetInvocationException e)
            {
                // A getter that throws leaves the target unset; the binding goes on.
                if (!(e.InnerException is ArgumentOutOfRangeException || e.InnerException is KeyNotFoundException))
                    MvvmCross.Logging.MvxLogExtensions.Warn(MvvmCross.Logging.MvxLog.Instance, $"Binding: reading {part.PropertyName} on {owner.GetType().Name} failed: {e.InnerException?.Message}");
                return MvxBindingConstant.UnsetValue;
            }
        }

        private static PropertyInfo FindProperty(Type type, MvxSourcePathPart part)
        {
            var properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            if (part.Index == null)
                return properties.FirstOrDefault(p => p.Name == part.PropertyName && p.GetIndexParameters().Length == 0);
            return properties.FirstOrDefault(p =>
            {
                var parameters = p.GetIndexParameters();
                return parameters.Length == part.Index.Length
                       && parameters.Zip(part.Index, (parameter, argument) => argument == null || parameter.ParameterType.IsInstanceOfType(argument)).All(ok => ok);
            });
        }

        private void Listen()
        {
            Unlisten();
            var current = _dataContext;
            for (var i = 0; i < _parts.Count && current != null && current != MvxBindingConstant.UnsetValue; i++)
            {
                if (current is INotifyPropertyChanged notifying)
                {
                    notifying.PropertyChanged += OnPropertyChanged;
                    _listenedTo.Add(notifying);
                }
                if (_parts[i].Index != null && current is INotifyCollectionChanged collection)
                {
                    collection.CollectionChanged += OnCollectionChanged;
                    _listenedTo.Add(collection);
                }
                current = Read(current, _parts[i]);
            }
        }

        private void Unlisten()
        {
            foreach (var item in _listenedTo)
            {
                if (item is INotifyPropertyChanged notifying)
                    notifying.PropertyChanged -= OnPropertyChanged;
                if (item is INotifyCollectionChanged collection)
                    collection.CollectionChanged -= OnCollectionChanged;
            }
            _listenedTo.Clear();
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var index = _listenedTo.IndexOf(sender);
            var part = index < 0 ? null : StepOf(sender);
            if (part == null)
                return;
            var matches = string.IsNullOrEmpty(e.PropertyName)
                          || (part.Index == null ? e.PropertyName == part.PropertyName : e.PropertyName == "Item[]" || e.PropertyName == "Item");
            if (!matches)
                return;
            Listen();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Listen();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The part read from the given object along the current path.</summary>
        private MvxSourcePathPart StepOf(object owner)
        {
            var current = _dataContext;
            for (var i = 0; i < _parts.Count && current != null && current != MvxBindingConstant.UnsetValue; i++)
            {
                if (ReferenceEquals(current, owner))
                    return _parts[i];
                current = Read(current, _parts[i]);
            }
            return null;
        }
    }

    /// <summary>Makes a value fit a property type (numbers, strings, enums, nullables).</summary>
    public static class MvxValueCoercion
    {
        public static object Coerce(object value, Type targetType)
        {
            if (targetType == null || targetType == typeof(object))
                return value;
            var underlying = Nullable.GetUnderlyingType(targetType);
            if (value == null || value == MvxBindingConstant.UnsetValue)
                return targetType.IsValueType && underlying == null ? Activator.CreateInstance(targetType) : null;
            if (targetType.IsInstanceOfType(value))
                return value;
            var type = underlying ?? targetType;
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (type.IsEnum)
                    return value is string text ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
                // The iOS SDK's native-sized numbers (nint, nfloat) take any plain number.
                if (value is IConvertible && type == typeof(IntPtr))
                    return (IntPtr)Convert.ToInt64(value, CultureInfo.CurrentCulture);
                if (value is IConvertible && type == typeof(System.Runtime.InteropServices.NFloat))
                    return new System.Runtime.InteropServices.NFloat(Convert.ToDouble(value, CultureInfo.CurrentCulture));
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                    return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                var converter = TypeDescriptor.GetConverter(type);
                if (converter.CanConvertFrom(value.GetType()))
                    return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return targetType.IsValueType && underlying == null ? Activator.CreateInstance(targetType) : null;
            }
            return value;
        }
    }
}

namespace MvvmCross.Binding.Combiners
{
    using MvvmCross.Binding.Bindings.SourceSteps;

    public interface IMvxValueCombiner
    {
        bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value);
    }

    /// <summary>Makes one bound value from the values of several source steps.</summary>
    public abstract class MvxValueCombiner : IMvxValueCombiner
    {
        public virtual bool TryGetValue(IEnumerable<IMvxSourceStep> steps, out object value)
        {
            value = MvxBindingConstant.UnsetValue;
            return false;
        }
    }
}
