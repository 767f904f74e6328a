// Stand-in for MvvmCross (not served here): fluent binding sets,
// set.Bind(view).For(v => v.Text).To(vm => vm.Name).WithConversion(..).TwoWay(); set.Apply().
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.SourceSteps;
using MvvmCross.Converters;
using MvvmCross.Logging;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxFluentBindingDescription<TTarget, TSource>
        where TTarget : class
    {
        IMvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName);

        IMvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath);

        IMvxFluentBindingDescription<TTarget, TSource> To(string sourcePropertyPath);

        IMvxFluentBindingDescription<TTarget, TSource> To<TProperty>(Expression<Func<TSource, TProperty>> sourcePropertyPath);

        IMvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null);

        IMvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter, params object[] args);

        IMvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null);

        IMvxFluentBindingDescription<TTarget, TSource> WithConversion<TValueConverter>(object converterParameter = null)
            where TValueConverter : IMvxValueConverter, new();

        IMvxFluentBindingDescription<TTarget, TSource> WithFallback(object fallback);

        IMvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode);

        IMvxFluentBindingDescription<TTarget, TSource> OneWay();

        IMvxFluentBindingDescription<TTarget, TSource> TwoWay();

        IMvxFluentBindingDescription<TTarget, TSource> OneTime();

        IMvxFluentBindingDescription<TTarget, TSource> OneWayToSource();

        /// <summary>A bound command runs with this parameter.</summary>
        IMvxFluentBindingDescription<TTarget, TSource> CommandParameter(object parameter);
    }

    /// <summary>One binding of a set, before it is applied.</summary>
    public abstract class MvxFluentBinding<TSource>
    {
        protected MvxFluentBinding(object targetView)
        {
            TargetView = targetView;
        }

        public object TargetView { get; }

        protected string TargetPath { get; set; }

        protected string SourcePath { get; set; }

        protected IReadOnlyList<MvxSourcePathPart> SourceParts { get; set; }

        protected string ConverterName { get; set; }

        protected IMvxValueConverter Converter { get; set; }

        protected object ConverterParameter { get; set; }

        protected object FallbackValue { get; set; }

        protected MvxBindingMode BindingMode { get; set; }

        internal MvxBindingDescription CreateBindingDescription()
        {
            var targetName = TargetPath;
            if (targetName == null && Mvx.IoCProvider.TryResolve<IMvxBindingNameLookup>(out var names))
                targetName = names.DefaultFor(TargetView.GetType());
            var converter = Converter;
            if (converter == null && ConverterName != null)
            {
                if (Mvx.IoCProvider.TryResolve<IMvxValueConverterLookup>(out var converters))
                    converter = converters.Find(ConverterName);
                if (converter == null)
                    MvxLog.Instance.Warn($"Binding: no value converter named {ConverterName}");
            }
            return new MvxBindingDescription(targetName, SourcePath, converter, ConverterParameter, FallbackValue, BindingMode)
            {
                SourceParts = SourceParts ?? MvxSourcePathPart.Parse(SourcePath)
            };
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> : MvxFluentBinding<TSource>, IMvxFluentBindingDescription<TTarget, TSource>
        where TTarget : class
    {
        private readonly TTarget _target;

        public MvxFluentBindingDescription(TTarget target)
            : base(target)
        {
            _target = target;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            TargetPath = targetPropertyName;
            return this;
        }

        /// <summary>v => v.Text, v => v.Label.Text, or v => v.BindTap() (a method giving the binding name).</summary>
        public IMvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath)
        {
            var body = targetPropertyPath.Body is UnaryExpression unary ? unary.Operand : targetPropertyPath.Body;
            TargetPath = body is MethodCallExpression
                ? (string)targetPropertyPath.Compile()(_target)
                : string.Join(".", MvxSourcePathPart.Parse(targetPropertyPath));
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> To(string sourcePropertyPath)
        {
            SourcePath = sourcePropertyPath;
            SourceParts = null;
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> To<TProperty>(Expression<Func<TSource, TProperty>> sourcePropertyPath)
        {
            SourceParts = MvxSourcePathPart.Parse(sourcePropertyPath);
            SourcePath = string.Join(".", SourceParts).Replace(".[", "[");
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            ConverterName = converterName;
            Converter = null;
            ConverterParameter = converterParameter;
            return this;
        }

        /// <summary>
        /// The converter gets the parameter followed by the format arguments as one object[].
        /// </summary>
        public IMvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter, params object[] args)
        {
            var parameters = new List<object> { converterParameter };
            parameters.AddRange(args ?? new object[0]);
            return WithConversion(converterName, parameters.ToArray());
        }

        public IMvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            Converter = converter;
            ConverterName = null;
            ConverterParameter = converterParameter;
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> WithConversion<TValueConverter>(object converterParameter = null)
            where TValueConverter : IMvxValueConverter, new()
            => WithConversion(new TValueConverter(), converterParameter);

        public IMvxFluentBindingDescription<TTarget, TSource> WithFallback(object fallback)
        {
            FallbackValue = fallback;
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
        {
            BindingMode = mode;
            return this;
        }

        public IMvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);

        public IMvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);

        public IMvxFluentBindingDescription<TTarget, TSource> OneTime() => Mode(MvxBindingMode.OneTime);

        public IMvxFluentBindingDescription<TTarget, TSource> OneWayToSource() => Mode(MvxBindingMode.OneWayToSource);

        public IMvxFluentBindingDescription<TTarget, TSource> CommandParameter(object parameter)
            => WithConversion(new MvxCommandParameterValueConverter(), parameter);
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource>
        where TOwner : class, IMvxBindingContextOwner
    {
        private readonly TOwner _owner;
        private readonly List<MvxFluentBinding<TSource>> _bindings = new List<MvxFluentBinding<TSource>>();
        private int _applied;

        public MvxFluentBindingDescriptionSet(TOwner owner)
        {
            _owner = owner;
        }

        /// <summary>The bindings made so far, in order.</summary>
        public IReadOnlyList<MvxFluentBinding<TSource>> Bindings => _bindings;

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
            where TTarget : class
        {
            var binding = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _bindings.Add(binding);
            return binding;
        }

        /// <summary>Makes the bindings in the owner's binding context, against its data context.</summary>
        public void Apply()
        {
            var context = _owner.BindingContext
                          ?? throw new InvalidOperationException($"{_owner.GetType().Name} has no binding context");
            // A second Apply makes only the bindings added since the first.
            for (; _applied < _bindings.Count; _applied++)
                context.AddBindings(_bindings[_applied].TargetView, new[] { _bindings[_applied].CreateBindingDescription() });
        }
    }

    /// <summary>Turns true into false and back, both ways.</summary>
    public class MvxInvertedBooleanConversion : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture) => !value;

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture) => !value;
    }
}
