/*
 * Shows a view only when its bound value is non-null; null collapses it. An empty string still
 * counts as present.
 */
using MvvmCross.Plugin.Visibility;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class NullToVisibilityConverter : MvxBaseVisibilityValueConverter
    {
        protected override MvxVisibility Convert(object value, object parameter, CultureInfo culture)
            => value == null ? MvxVisibility.Collapsed : MvxVisibility.Visible;
    }
}
