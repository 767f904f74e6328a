using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// For a flag: whether the value is null (parameter true) or set (parameter false or none).
    /// For a text target the value itself is passed on, so a null text stays empty.
    /// </summary>
    public sealed class NullToBoolConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(string))
            {
                return value?.ToString();
            }

            var isNull = value == null;
            return parameter is bool whenNull && whenNull ? isNull : !isNull;
        }
    }
}
