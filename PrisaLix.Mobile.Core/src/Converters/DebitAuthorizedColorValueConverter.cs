/*
 * Colors a debit-authorization flag from the shared palette: true gives Success1 and false gives
 * Alert1.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;
using System.Drawing;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class DebitAuthorizedColorValueConverter : MvxColorValueConverter<bool>
    {
        public DebitAuthorizedColorValueConverter() : base()
        {
        }

        protected override Color Convert(bool value, object parameter, CultureInfo culture)
            => value ? Colors.Success1 : Colors.Alert1;
    }
}
