/*
 * Formats an optional DateTimeOffset the same way StandardDateConverter formats a DateTime, as
 * month/day/year.
 */
using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional DateTimeOffset as a standard date string.
    /// </summary>
    public sealed class StandardDateTimeOffsetValueConverter : MvxValueConverter<DateTimeOffset?, string>
    {
        /// <summary>
        /// The date shown is the offset's own date, not converted to the device's zone; null gives
        /// an empty string.
        /// </summary>
        protected override string Convert(DateTimeOffset? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString("MM/dd/yyyy", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
