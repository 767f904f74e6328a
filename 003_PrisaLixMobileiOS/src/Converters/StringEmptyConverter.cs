using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// True while a text has something in it, so a view bound through it hides when its text is
    /// empty.
    /// </summary>
    public sealed class StringEmptyConverter : MvxValueConverter<string, bool>
    {
        protected override bool Convert(string value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value);
    }
}
