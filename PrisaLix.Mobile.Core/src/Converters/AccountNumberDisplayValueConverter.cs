/*
 * Turns a numeric account number into display text by placing it into a shared format string from
 * TextConstants.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Account number display value converter.
    /// </summary>
    public sealed class AccountNumberDisplayValueConverter : BaseValueConverter<long, string>
    {
        public AccountNumberDisplayValueConverter() : base()
        {
        }

        /// <summary>
        /// The long fills placeholder {0} of Text_AccountNumberFormatDisplay. No format provider is
        /// passed, so the current culture applies.
        /// </summary>
        protected override string Convert(long value, Type targetType, object parameter, CultureInfo culture)
            => string.Format(TextConstants.Text_AccountNumberFormatDisplay, value);
    }
}
