using System;
using System.Globalization;
using MvvmCross.Converters;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// A text longer than one line wraps by words; a shorter one is cut at its end.
    /// </summary>
    public sealed class MultipleLineBreakModeValueConverter : MvxValueConverter<bool, UILineBreakMode>
    {
        protected override UILineBreakMode Convert(bool value, Type targetType, object parameter, CultureInfo culture)
            => value ? UILineBreakMode.WordWrap : UILineBreakMode.TailTruncation;
    }
}
