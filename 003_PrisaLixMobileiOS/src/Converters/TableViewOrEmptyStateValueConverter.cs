using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// From a list's item count: true (hide the empty state, the table shows) while it has items.
    /// </summary>
    public sealed class TableViewOrEmptyStateValueConverter : MvxValueConverter<int, bool>
    {
        protected override bool Convert(int value, Type targetType, object parameter, CultureInfo culture) => value > 0;
    }
}
