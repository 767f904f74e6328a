using System;
using System.Globalization;
using Foundation;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A plain text value as the attributed string a text view shows; a missing value shows as empty.
    /// </summary>
    public sealed class AnnotatedTextValueToStringConverter : MvxValueConverter<string, NSAttributedString>
    {
        protected override NSAttributedString Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => new NSAttributedString(value ?? string.Empty);
    }
}
