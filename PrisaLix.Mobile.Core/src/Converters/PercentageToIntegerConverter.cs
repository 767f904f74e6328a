/*
 * Scales a fraction to a whole percent for integer bindings. Math.Round rounds halves to even, so
 * 0.125 gives 12 while 0.375 gives 38.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class PercentageToIntegerConverter : BaseValueConverter<float, int>
    {
        /// <summary>
        /// A fraction (0.25) becomes a whole percentage (25).
        /// </summary>
        protected override int Convert(float value, Type targetType, object parameter, CultureInfo culture)
            => (int)Math.Round(value * 100);
    }
}
