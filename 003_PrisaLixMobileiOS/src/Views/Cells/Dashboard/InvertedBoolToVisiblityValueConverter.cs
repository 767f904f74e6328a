using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    /// <summary>
    /// Inverted visibility: the view shows while the flag is false and hides while it is true.
    /// </summary>
    public sealed class InvertedBoolToVisiblityValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
