using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Controls
{
    /// <summary>
    /// A label bound to a text is hidden while the text is empty or missing.
    /// </summary>
    public sealed class ValueLabelVisibilityConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrWhiteSpace(value?.ToString());
        }
    }
}
