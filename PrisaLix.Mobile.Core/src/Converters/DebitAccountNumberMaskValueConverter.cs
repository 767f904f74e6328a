/*
 * Shows a debit account number masked down to its last four characters.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Debit account number mask value converter.
    /// </summary>
    public sealed class DebitAccountNumberMaskValueConverter : MvxValueConverter<string, string>
    {
        /// <summary>
        /// For "123456789", "6789" fills the mask format; values of four characters or fewer are
        /// inserted whole, and null or empty gives an empty string.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => string.IsNullOrEmpty(value) ? string.Empty : string.Format(TextConstants.Text_DebitAccountNumber_Mask, value.Length > 4 ? value.Substring(value.Length - 4) : value);
    }
}
