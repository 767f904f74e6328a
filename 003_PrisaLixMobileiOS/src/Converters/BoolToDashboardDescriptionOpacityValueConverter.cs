using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The opacity of a row's description: full while the row can be used, faded while not.
    /// </summary>
    public sealed class BoolToDashboardDescriptionOpacityValueConverter : MvxValueConverter<bool, nfloat>
    {
        protected override nfloat Convert(bool value, Type targetType, object parameter, CultureInfo culture) => value ? 1f : 0.5f;
    }
}
