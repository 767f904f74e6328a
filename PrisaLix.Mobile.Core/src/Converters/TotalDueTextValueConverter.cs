/*
 * Builds the localized total-due label. A null amount becomes 0 and is formatted in the EnglishUS
 * culture. The result is passed as the argument to this converter's "TotalDue" text.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class TotalDueTextValueConverter : BaseValueConverter<decimal?, string>
    {
        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
            => LocalizedTextSource.GetText("TotalDue", (value ?? 0).ToString(LocalizationConstants.Formats.CurrencyWithDecimals, new CultureInfo(LocalizationConstants.CultureNames.EnglishUS)));
    }
}
