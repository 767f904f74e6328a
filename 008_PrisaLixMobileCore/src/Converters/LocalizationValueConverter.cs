using MvvmCross.Converters;
using System;
using System.Globalization;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Localization value converter. Meant to be used with the Fluent bindings with '.WithConversion'.
    /// </summary>
    public sealed class LocalizationValueConverter : MvxValueConverter
    {
        /// <summary>
        /// With a language binder as the value, the parameter is the key; otherwise the value is the key.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is IMvxLanguageBinder binder
                ? binder.GetText(parameter as string)
                : AppSession.AppResources.GetString(value as string ?? string.Empty) ?? value;
    }
}
