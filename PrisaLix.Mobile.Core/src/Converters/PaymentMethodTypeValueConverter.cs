/*
 * Shows a payment method type as localized display text.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a PaymentMethodType to display text using localized lookups.
    /// </summary>
    public sealed class PaymentMethodTypeValueConverter : BaseValueConverter<PaymentMethodType, string>
    {
        /// <summary>
        /// The enum member's name is the lookup key, so renaming a member changes which text is
        /// found; a value outside the enum looks up its number as text.
        /// </summary>
        protected override string Convert(PaymentMethodType value, Type targetType, object parameter, CultureInfo culture)
            => LocalizedTextSource.GetText(value.ToString());
    }
}
