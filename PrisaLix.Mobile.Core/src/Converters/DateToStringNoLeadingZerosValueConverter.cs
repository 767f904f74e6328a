using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts the supplied DateTime to a string value, however it removes the leading
    /// zeros from the day and month sections.
    /// 
    /// Example would be converting "Thursday, March 03, 2017" to "Thursday, March 3, 2017".
    /// </summary>
    public sealed class DateToStringNoLeadingZerosValueConverter : MvxValueConverter<DateTimeOffset?, string>
    {
        protected override string Convert(DateTimeOffset? value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString("dddd, MMMM d, yyyy", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)) ?? string.Empty;
    }
}
