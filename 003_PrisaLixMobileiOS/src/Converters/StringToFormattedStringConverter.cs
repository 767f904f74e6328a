using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A validation message as the label shows it: trimmed, and empty when there is none.
    /// </summary>
    public sealed class StringToFormattedStringConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture) => value?.Trim() ?? string.Empty;
    }
}
