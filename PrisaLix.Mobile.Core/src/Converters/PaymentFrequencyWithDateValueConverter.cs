using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a date into a string that refers to a frequency for payments. By default it converts the
    /// current date to "NOVEMBER 5" where the number refers to the day of the month currently being displayed. This converter is only meant for English language users at this time.
    /// </summary>
    public sealed class PaymentFrequencyWithDateValueConverter : BaseValueConverter<DateTimeOffset, string>
    {
        protected override string Convert(DateTimeOffset value, Type targetType, object parameter, CultureInfo culture)
            => value.ToString("MMMM d", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)).ToUpperInvariant();
    }
}
