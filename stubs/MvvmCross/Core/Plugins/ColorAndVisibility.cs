// Stand-in for MvvmCross (not served here): the color and visibility plugins. Converters give a
// System.Drawing.Color or an MvxVisibility; a platform layer that registers IMvxNativeColor /
// IMvxNativeVisibility gets its own native value (e.g. UIColor, a bool) instead.
using System;
using System.Drawing;
using System.Globalization;
using MvvmCross.Converters;

namespace MvvmCross.Plugin.Color
{
    public interface IMvxNativeColor
    {
        object ToNative(System.Drawing.Color color);
    }

    public abstract class MvxColorValueConverter<T> : MvxValueConverter<T>
    {
        protected abstract System.Drawing.Color Convert(T value, object parameter, CultureInfo culture);

        protected sealed override object Convert(T value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = Convert(value, parameter, culture);
            return Mvx.IoCProvider.TryResolve<IMvxNativeColor>(out var native) ? native.ToNative(color) : color;
        }
    }
}

namespace MvvmCross.Plugin.Visibility
{
    public enum MvxVisibility
    {
        Visible,
        Collapsed,
        Hidden
    }

    public interface IMvxNativeVisibility
    {
        object ToNative(MvxVisibility visibility);
    }

    public abstract class MvxBaseVisibilityValueConverter<T> : MvxValueConverter<T>
    {
        protected abstract MvxVisibility Convert(T value, object parameter, CultureInfo culture);

        protected sealed override object Convert(T value, Type targetType, object parameter, CultureInfo culture)
        {
            var visibility = Convert(value, parameter, culture);
            return Mvx.IoCProvider.TryResolve<IMvxNativeVisibility>(out var native) ? native.ToNative(visibility) : visibility;
        }
    }

    public abstract class MvxBaseVisibilityValueConverter : MvxBaseVisibilityValueConverter<object>
    {
    }
}

namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        void Load();
    }

    /// <summary>Marks the plugin class a setup loads from a plugin's assembly.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MvxPluginAttribute : Attribute
    {
    }
}
