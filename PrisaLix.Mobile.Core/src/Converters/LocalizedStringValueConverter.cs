using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Localization value converter. Meant to be used with the Fluent bindings with '.WithConversion'.
    /// </summary>
    public sealed class LocalizedStringValueConverter : MvxValueConverter
    {
        /// <summary>
        /// The text under the key the parameter names, with the value put in; with no parameter or
        /// no such text, the text under the value as a key, else the value.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = AppSession.AppResources.GetString(parameter as string ?? string.Empty);
            return text == null ? AppSession.AppResources.GetString(value as string ?? string.Empty) ?? value : string.Format(text, value);
        }
    }
}
