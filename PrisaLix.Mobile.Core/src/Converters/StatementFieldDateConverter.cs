/*
 * Formats a statement date as short text such as "Mar 3, 2017", always in the EnglishUS culture
 * whatever the device setting.
 */
using System;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class StatementFieldDateConverter : MvxValueConverter<DateTimeOffset, string>
    {
        protected override string Convert(DateTimeOffset value, Type targetType, object parameter, CultureInfo culture)
            => value.ToString("MMM d, yyyy", new CultureInfo(LocalizationConstants.CultureNames.EnglishUS));
    }
}
