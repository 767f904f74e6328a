using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// Hides the skip button of the text-message enrollment unless the screen was opened from a
    /// named place.
    /// </summary>
    public sealed class MfaSkipButtonHideValueConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, CultureInfo culture) => string.IsNullOrEmpty(value);
    }
}
