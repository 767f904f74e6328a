using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a string to the string shown as a placeholder.
    /// </summary>
    public sealed class PlaceholderStringValueConverter : MvxValueConverter<string, string>
    {
        /// <summary>
        /// An empty value shows the placeholder given as the parameter.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.IsNullOrWhiteSpace(value) ? parameter as string ?? string.Empty : value;
    }
}
