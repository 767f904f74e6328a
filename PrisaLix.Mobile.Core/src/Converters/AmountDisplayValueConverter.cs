/*
 * Reformats an amount that arrives as a numeric string into currency text, using US English
 * formatting whatever the device culture.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts one string to another string for amount display.
    /// </summary>
    public sealed class AmountDisplayValueConverter : MvxValueConverter<string, string>
    {
        /// <summary>
        /// Parsing is invariant, so "1,234.5" succeeds; text that fails, such as "$12" or null, is
        /// returned as given.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount)
                ? amount.ToString(LocalizationConstants.Formats.CurrencyWithDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS))
                : value;
    }
}
