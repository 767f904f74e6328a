using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A view bound to a flag is hidden while the flag is false.
    /// </summary>
    public sealed class BooleanToHiddenConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}
