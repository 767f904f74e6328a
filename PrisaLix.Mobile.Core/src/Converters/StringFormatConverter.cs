using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a string using a format; an amount written as money ("$125.00") is put in as its
    /// number, so that a number format applies to it.
    /// </summary>
    public sealed class StringFormatConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.Format(parameter as string ?? "{0}", decimal.TryParse(value, NumberStyles.Currency,
                CultureInfo.GetCultureInfo(Constants.LocalizationConstants.CultureNames.EnglishUS), out var amount) ? amount : (object)value);
    }
}
