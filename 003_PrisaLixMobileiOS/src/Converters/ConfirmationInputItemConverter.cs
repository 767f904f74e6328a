using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// Turns a field's text values into dropdown items: a list of texts into the list's items, one
    /// text into the selected item. Back, an item gives its value.
    /// </summary>
    public sealed class ConfirmationInputItemConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case string text:
                    return ToItem(text);
                case IEnumerable<string> texts:
                    return texts.Select(ToItem).ToList();
                default:
                    return null;
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => (value as DropdownItem)?.Value;

        internal static DropdownItem ToItem(string text) => new DropdownItem { Title = text, Value = text, AccessibilityId = text };
    }
}
