using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The colour of a text field's bottom border: red while the field has an error, gray otherwise.
    /// </summary>
    public sealed class ErrorToBottomBorderColorConverter : MvxValueConverter<bool, UIColor>
    {
        protected override UIColor Convert(bool value, Type targetType, object parameter, CultureInfo culture) => value ? UIColor.Red : UIColor.LightGray;
    }
}
