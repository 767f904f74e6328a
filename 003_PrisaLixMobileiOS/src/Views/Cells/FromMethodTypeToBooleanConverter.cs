using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    /// <summary>
    /// The bank-account rows of a payment-method header are hidden unless the group is the debit
    /// group.
    /// </summary>
    public sealed class FromMethodTypeToBooleanConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
