using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats a number for display inside of an input control.
    /// 
    /// For example, a loan amount of $3000 would return "3,000.00",
    /// where as some brands have to be displayed a little differently, which would convert
    /// $3000 to "3000.00" because of how the platform control handles commas, delimiters,
    /// and decimal places.
    /// </summary>
    /// <remarks>
    /// Keypresses are not handled so this system is only meant to set input values,
    /// not manage "save as you type" - SAYT.
    /// </remarks>
    public sealed class InputAmountValueConverter : MvxValueConverter<decimal?, string>
    {
        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString(LocalizationConstants.Formats.NumberWithDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
