using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The not-authorized notice hides once the debit authorization is in place.
    /// </summary>
    public sealed class FromDebitValidationStatusToHiddenConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool authorized && authorized;
        }
    }

    /// <summary>
    /// The edit button hides for a payment method of no known type.
    /// </summary>
    public sealed class DeleteHiddenConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is PaymentMethodType type) || type == PaymentMethodType.Unknown;
        }
    }
}
