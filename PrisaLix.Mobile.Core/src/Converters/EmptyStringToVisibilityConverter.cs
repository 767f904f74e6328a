/*
 * Hides a view while its bound text is missing.
 */
using MvvmCross.Plugin.Visibility;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Visibility is decided from a string value.
    /// </summary>
    public sealed class EmptyStringToVisibilityConverter : MvxBaseVisibilityValueConverter<string>
    {
        /// <summary>
        /// Only null and "" collapse; whitespace such as " " counts as text and stays visible.
        /// </summary>
        protected override MvxVisibility Convert(string value, object parameter, CultureInfo culture)
            => string.IsNullOrEmpty(value) ? MvxVisibility.Collapsed : MvxVisibility.Visible;
    }
}
