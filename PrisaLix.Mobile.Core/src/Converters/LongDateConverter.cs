/*
 * Turns an optional date into its long US English form, such as "March 3, 2017".
 */
using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Formats an optional date as a long date string.
    /// </summary>
    public sealed class LongDateConverter : MvxValueConverter<DateTimeOffset?, string>
    {
        /// <summary>
        /// The single d drops any leading zero from the day; null gives an empty string.
        /// </summary>
        protected override string Convert(DateTimeOffset? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString("MMMM d, yyyy", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
