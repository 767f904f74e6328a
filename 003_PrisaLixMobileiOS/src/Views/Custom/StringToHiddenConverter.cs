using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A view hides while its text is missing or empty.
    /// </summary>
    public sealed class StringToHiddenConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string);
        }
    }
}
