/*
 * Formats an optional decimal as currency with decimals, in US English regardless of device
 * culture.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Display a decimal value as a proper display amount.
    /// </summary>
    public sealed class DecimalAmountDisplayValueConverter : MvxValueConverter<decimal?, string>
    {
        /// <summary>
        /// A null value gives an empty string instead of a formatted zero.
        /// </summary>
        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString(LocalizationConstants.Formats.CurrencyWithDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
