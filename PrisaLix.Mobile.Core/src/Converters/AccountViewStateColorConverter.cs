/*
 * Picks the colour for a dashboard account's view state, using the same alert, warning and default
 * colours that AccountStateColorConverter uses for account states.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;
using System.Drawing;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Maps a DashboardAccountViewState to a colour for binding through the colour plugin.
    /// </summary>
    public sealed class AccountViewStateColorConverter : MvxColorValueConverter<DashboardAccountViewState>
    {
        /// <summary>
        /// Adds nothing to the base constructor; the colours are read from Colors on each
        /// conversion.
        /// </summary>
        public AccountViewStateColorConverter() : base()
        {
        }

        /// <summary>
        /// Only Alert and Warning get a status colour; every other state, including values outside
        /// the enum, falls to TextOnLight1.
        /// </summary>
        protected override Color Convert(DashboardAccountViewState value, object parameter, CultureInfo culture)
            => value switch
            {
                DashboardAccountViewState.Alert => Colors.Alert1,
                DashboardAccountViewState.Warning => Colors.Warning1,
                _ => Colors.TextOnLight1
            };
    }
}
