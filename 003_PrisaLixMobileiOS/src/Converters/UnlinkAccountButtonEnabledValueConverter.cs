using System;
using System.Globalization;
using PrisaLix.Mobile.iOS.Constants;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The unlink button's title colour: the link blue while an account can be unlinked, the
    /// disabled gray otherwise.
    /// </summary>
    public sealed class UnlinkAccountButtonEnabledValueConverter : MvxValueConverter<bool, UIColor>
    {
        protected override UIColor Convert(bool value, Type targetType, object parameter, CultureInfo culture) => value ? MiviToAppStyle.BrandBlue : MiviToAppStyle.BorderGrayConstant;
    }
}
