using System;
using System.Globalization;
using MvvmCross.Converters;
using PrisaLix.Mobile.iOS.Themes.Resources;

namespace PrisaLix.Mobile.iOS.Views.Cells.Core
{
    /// <summary>
    /// A label's amount as US dollars, e.g. 12.5 gives "$12.50".
    /// </summary>
    public sealed class LabelCurrencyValueConverter : MvxValueConverter
    {
        private readonly CurrencyValueConverter _currency = new CurrencyValueConverter();

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return _currency.Convert(value, targetType, parameter, culture);
        }
    }

    /// <summary>
    /// A label's date as month/day/year, e.g. "03/07/2026"; anything else is shown as it is.
    /// </summary>
    public sealed class LabelDateValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DateValueConverter.Format(value);
        }
    }
}
