/*
 * Negates a bound bool in both directions. Because ConvertBack undoes Convert exactly, a two-way
 * binding round-trips without drift.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class InverseBoolValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
            => !value;

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
            => !value;
    }
}
