/*
 * Picks a palette color for an account state, so a bound label shows the state's urgency without
 * the view knowing the states.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;
using System.Drawing;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class AccountStateColorConverter : MvxColorValueConverter<AccountState>
    {
        public AccountStateColorConverter() : base()
        {
        }

        /// <summary>
        /// Overdue, charged-off and repossession states map to Alert1, and due states map to
        /// Warning1. Paid, complete or closed states map to Success1. Any value not listed falls
        /// back to TextOnLight1.
        /// </summary>
        protected override Color Convert(AccountState value, object parameter, CultureInfo culture)
            => value switch
            {
                AccountState.PastDue or AccountState.Charged or AccountState.ChargedOffNoPayment or AccountState.ChargeOffOfDFS or AccountState.OutToRepo => Colors.Alert1,
                AccountState.Due or AccountState.DueSoon => Colors.Warning1,
                AccountState.PaidOff or AccountState.PaidAndClosed or AccountState.ChargeOffPaidInFull or AccountState.Complete or AccountState.Closed => Colors.Success1,
                _ => Colors.TextOnLight1
            };
    }
}
