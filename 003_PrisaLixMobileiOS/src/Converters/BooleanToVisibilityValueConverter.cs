using System;
using System.Globalization;
using MvvmCross.Plugin.Visibility;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// True (or a non-empty value) is visible, anything else collapsed; the parameter "inverse"
    /// turns the result around.
    /// </summary>
    public sealed class BooleanToVisibilityValueConverter : MvxBaseVisibilityValueConverter
    {
        protected override MvxVisibility Convert(object value, object parameter, CultureInfo culture)
        {
            var visible = value is bool flag ? flag : !string.IsNullOrEmpty(value?.ToString());
            if (string.Equals(parameter as string, "inverse", StringComparison.OrdinalIgnoreCase))
            {
                visible = !visible;
            }
            return visible ? MvxVisibility.Visible : MvxVisibility.Collapsed;
        }
    }
}
