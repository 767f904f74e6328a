/*
 * Formats an optional whole-number amount as currency without decimals, in US English whatever the
 * device culture.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Display a long value as a proper display amount.
    /// </summary>
    public sealed class LongAmountDisplayValueConverter : MvxValueConverter<long?, string>
    {
        /// <summary>
        /// A null value gives an empty string rather than a zero amount.
        /// </summary>
        protected override string Convert(long? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString(LocalizationConstants.Formats.CurrencyWithoutDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
