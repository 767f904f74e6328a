using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Passes a bound wallet on as a wallet; anything else gives null.
    /// </summary>
    public sealed class WalletConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as Wallet;
        }
    }
}
