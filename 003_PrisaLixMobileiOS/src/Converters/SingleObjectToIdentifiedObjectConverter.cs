using System;
using System.Globalization;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// One value as the dropdown item that stands for it (its text is both title and value); an
    /// empty value selects nothing. Back, an item gives its value.
    /// </summary>
    public sealed class SingleObjectToIdentifiedObjectConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            return string.IsNullOrEmpty(text) ? null : ConfirmationInputItemConverter.ToItem(text);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => (value as DropdownItem)?.Value;
    }
}
