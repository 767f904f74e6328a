using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Cells.Dashboard
{
    /// <summary>
    /// Inverted for a Hidden binding: the view is hidden while the flag is false and shows while it
    /// is true.
    /// </summary>
    public sealed class InvertedBoolToVisiblityValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
