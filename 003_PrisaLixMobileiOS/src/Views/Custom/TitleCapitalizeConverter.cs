using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Capitalizes the first letter of each word, e.g. "pending" gives "Pending".
    /// </summary>
    public sealed class TitleCapitalizeConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            return text == null ? null : CultureInfo.GetCultureInfo("en-US").TextInfo.ToTitleCase(text);
        }
    }
}
