using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The account a payment is for, shown as its account number.
    /// </summary>
    public sealed class PaymentInfoDataTransformation : MvxValueConverter<Account, string>
    {
        protected override string Convert(Account value, Type targetType, object parameter, CultureInfo culture)
            => value?.AccountNumberString ?? value?.AccountNumber.ToString();
    }
}
