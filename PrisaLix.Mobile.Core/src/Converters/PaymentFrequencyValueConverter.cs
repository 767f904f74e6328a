/*
 * Turns a payment frequency string into display text from the converter's localized text source.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a frequency string through the converter's localized text.
    /// </summary>
    public sealed class PaymentFrequencyValueConverter : BaseValueConverter<string, string>
    {
        /// <summary>
        /// The frequency string itself is the lookup key; null or empty returns an empty string
        /// without a lookup.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.IsNullOrEmpty(value) ? string.Empty : LocalizedTextSource.GetText(value);
    }
}
