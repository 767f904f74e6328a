using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using MvvmCross.Localization;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts the string value for a language into a string suitable for
    /// resource lookups. Meant to be run as part of the IMvxLanguageConverter, which will
    /// then find a string using the returned value.
    /// 
    /// For example, when returning base text provided by the server if the current language
    /// is Engligh then any base English text on the backed will return the
    /// string 'en', so we convert that into 'en-us'.
    /// </summary>
    /// <seealso cref="BaseValueConverter{TFrom, TTo}" />
    public sealed class DynamicTextSourceLanguageConverter : BaseValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => value == "en" ? LocalizationConstants.CultureNames.EnglishUS.ToLowerInvariant() : value?.ToLowerInvariant();
    }
}
