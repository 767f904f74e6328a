using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A missing English text shows as a blank string.
    /// </summary>
    public sealed class BlankStringEnglishValueConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture) => value ?? string.Empty;
    }
}
