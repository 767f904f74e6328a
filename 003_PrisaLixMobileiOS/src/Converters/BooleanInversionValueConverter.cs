/*
 * Negates a bound flag in both directions, so a two-way binding writes the opposite of the
 * control's value back to its source.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The opposite of a flag.
    /// </summary>
    public sealed class BooleanInversionValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture) => !value;

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture) => !value;
    }
}
