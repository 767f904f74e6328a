// Stand-in for MvvmCross (not served here): a binding between a source path on the data context
// and a target binding on a view, with converter, fallback and mode.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MvvmCross.Binding.Bindings.SourceSteps;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        public MvxBindingDescription()
        {
        }

        public MvxBindingDescription(string targetName, string sourcePath, IMvxValueConverter converter = null, object converterParameter = null, object fallbackValue = null, MvxBindingMode mode = MvxBindingMode.Default)
        {
            TargetName = targetName;
            SourcePath = sourcePath;
            Converter = converter;
            ConverterParameter = converterParameter;
            FallbackValue = fallbackValue;
            Mode = mode;
        }

        /// <summary>The target's binding name; a dotted name reaches a property of a sub-object.</summary>
        public string TargetName { get; set; }

        public string SourcePath { get; set; }

        /// <summary>The parsed source path; parsed from SourcePath when not set.</summary>
        public IReadOnlyList<MvxSourcePathPart> SourceParts { get; set; }

        public IMvxValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        public object FallbackValue { get; set; }

        public MvxBindingMode Mode { get; set; }

        public override string ToString() => $"{TargetName} <- {SourcePath}";
    }

    public interface IMvxBinding : IDisposable
    {
    }

    public interface IMvxUpdateableBinding : IMvxBinding
    {
        object DataContext { get; set; }
    }

    public static class MvxBindingSingletonCache
    {
        /// <summary>
        /// This fallback registry is built once and kept. The stub uses it when the container has
        /// no target binding factory; MvvmCross resolves the factory from the container, which
        /// throws when none is registered.
        /// </summary>
        private static IMvxTargetBindingFactory _fallbackFactory;

        /// <summary>The container's target binding factory registry, or a plain reflection-only one.</summary>
        public static IMvxTargetBindingFactory TargetBindingFactory
            => Mvx.IoCProvider.TryResolve<IMvxTargetBindingFactory>(out var factory)
                ? factory
                : _fallbackFactory ?? (_fallbackFactory = new MvxTargetBindingFactoryRegistry());
    }

    public class MvxFullBinding : IMvxUpdateableBinding
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxSourceStep _sourceStep;
        private readonly IMvxTargetBinding _targetBinding;
        private readonly MvxBindingMode _mode;
        private object _dataContext;
        private bool _updatingTarget;

        public MvxFullBinding(object target, MvxBindingDescription description)
        {
            _description = description;
            _sourceStep = new MvxPathSourceStep(description.SourceParts ?? MvxSourcePathPart.Parse(description.SourcePath));
            _targetBinding = CreateTargetBinding(target, description.TargetName);
            if (_targetBinding == null)
            {
                MvxLog.Instance.Warn($"Binding: no target binding for {description.TargetName} on {target?.GetType().Name}");
                return;
            }
            _mode = description.Mode == MvxBindingMode.Default ? _targetBinding.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.OneWay || _mode == MvxBindingMode.TwoWay)
                _sourceStep.Changed += (s, e) => UpdateTarget();
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _targetBinding.SubscribeToEvents();
                _targetBinding.ValueChanged += OnTargetChanged;
            }
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                _sourceStep.DataContext = value;
                if (_targetBinding == null)
                    return;
                if (_mode == MvxBindingMode.OneWayToSource)
                    return;
                UpdateTarget();
            }
        }

        private static IMvxTargetBinding CreateTargetBinding(object target, string targetName)
        {
            if (target == null || string.IsNullOrEmpty(targetName))
                return null;
            var names = targetName.Split('.');
            foreach (var name in names.Take(names.Length - 1))
            {
                target = target.GetType().GetProperty(name)?.GetValue(target);
                if (target == null)
                    return null;
            }
            return MvxBindingSingletonCache.TargetBindingFactory.CreateBinding(target, names[names.Length - 1]);
        }

        private void UpdateTarget()
        {
            _updatingTarget = true;
            try
            {
                var value = _sourceStep.GetValue();
                if (value != MvxBindingConstant.UnsetValue && _description.Converter != null)
                    value = _description.Converter.Convert(value, _targetBinding.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value == MvxBindingConstant.UnsetValue)
                    value = _description.FallbackValue;
                _targetBinding.SetValue(value);
            }
            catch (Exception e)
            {
                MvxLog.Instance.Error(e, $"Binding: setting {_description} failed");
            }
            finally
            {
                _updatingTarget = false;
            }
        }

        private void OnTargetChanged(object sender, MvxTargetChangedEventArgs e)
        {
            if (_updatingTarget)
                return;
            try
            {
                var value = e.Value;
                if (_description.Converter != null)
                    value = _description.Converter.ConvertBack(value, _sourceStep.SourceType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                if (value != MvxBindingConstant.UnsetValue)
                    _sourceStep.SetValue(value);
            }
            catch (Exception exception)
            {
                MvxLog.Instance.Error(exception, $"Binding: writing back {_description} failed");
            }
        }

        public void Dispose()
        {
            _sourceStep.Dispose();
            _targetBinding?.Dispose();
        }
    }
}
