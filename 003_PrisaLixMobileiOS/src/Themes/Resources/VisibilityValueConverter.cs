using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// Shows a text only when it has one: an empty or missing text gives the parameter instead
    /// when the converter is made with useFallback, or null otherwise.
    /// </summary>
    public sealed class VisibilityValueConverter : MvxValueConverter
    {
        private readonly bool _useFallback;

        public VisibilityValueConverter(bool useFallback)
        {
            _useFallback = useFallback;
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            if (string.IsNullOrEmpty(text))
            {
                return _useFallback ? parameter : null;
            }
            return text;
        }
    }
}
