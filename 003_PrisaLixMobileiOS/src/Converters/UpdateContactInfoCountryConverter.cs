using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// The contact screen's country names as the country dropdown's items.
    /// </summary>
    public sealed class UpdateContactInfoCountryConverter : MvxValueConverter<IEnumerable<string>, List<DropdownItem>>
    {
        protected override List<DropdownItem> Convert(IEnumerable<string> value, System.Type targetType, object parameter, CultureInfo culture) =>
            value?.Select(ConfirmationInputItemConverter.ToItem).ToList();
    }
}
