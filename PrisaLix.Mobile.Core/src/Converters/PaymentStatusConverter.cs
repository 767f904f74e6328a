using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a bool value to yes, no, and depending on format may return translations for different languages
    /// based on the number.
    /// </summary>
    public sealed class PaymentStatusConverter : BaseValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
            => LocalizedTextSource.GetText(value ? "Yes" : "No");
    }
}
