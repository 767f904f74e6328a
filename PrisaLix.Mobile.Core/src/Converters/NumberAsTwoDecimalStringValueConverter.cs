using MvvmCross.Converters;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// An amount (or a payment amount's figure) as a number with two decimals, e.g. "25.00";
    /// nothing for no amount.
    /// </summary>
    public sealed class NumberAsTwoDecimalStringValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ((value as IPaymentAmount)?.Amount ?? value) is IFormattable number ? number.ToString("F2", CultureInfo.InvariantCulture) : string.Empty;
    }
}
