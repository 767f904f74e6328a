/*
 * Formats an optional DateTime as a two-digit month/day/year date in US English.
 */
using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional DateTime as a standard date string.
    /// </summary>
    public sealed class StandardDateConverter : MvxValueConverter<DateTime?, string>
    {
        /// <summary>
        /// March 3, 2017 becomes "03/03/2017"; the time part is dropped and null gives an empty
        /// string.
        /// </summary>
        protected override string Convert(DateTime? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString("MM/dd/yyyy", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
