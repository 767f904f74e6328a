using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// A process-list cell is hidden while its wrapper has no style.
    /// </summary>
    public sealed class WrapperToStyleHiddenValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }
    }
}
