using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// A selected go-paperless row is shaded, an unselected one is white.
    /// </summary>
    public sealed class GoPaperlessToggleViewModelToBackgroundColor : MvxValueConverter<bool, UIColor>
    {
        protected override UIColor Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return value ? BaseColors.LightestGray : BaseColors.White;
        }
    }
}
