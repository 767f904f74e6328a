using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A view's background for a flag: white while it is set, clear otherwise.
    /// </summary>
    public sealed class ViewBackgroundColorValueConverter : MvxValueConverter<bool, UIColor>
    {
        /// <summary>
        /// The name the converter is registered under (its class name without "ValueConverter").
        /// </summary>
        public const string BoolToColorConverterName = "ViewBackgroundColor";

        protected override UIColor Convert(bool value, Type targetType, object parameter, CultureInfo culture) => value ? UIColor.White : UIColor.Clear;
    }
}
