/*
 * Formats an optional points amount as a plain number without decimals, in US English whatever the
 * device culture.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Points amount display value converter.
    /// </summary>
    public sealed class PointsAmountDisplayValueConverter : MvxValueConverter<decimal?, string>
    {
        /// <summary>
        /// A null value gives an empty string rather than zero.
        /// </summary>
        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString(LocalizationConstants.Formats.NumberWithoutDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
