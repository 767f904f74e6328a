using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a string using a format.
    /// </summary>
    public sealed class StringFormatConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.Format(parameter as string ?? "{0}", value);
    }
}
