using System.Linq;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// What the amount screen shows: which options appear, the texts, the errors of the principal
    /// amounts, and the confirm step that returns the chosen breakdown.
    /// </summary>
    public sealed partial class AmountToPayViewModel
    {
        /// <summary>
        /// The screen's content shows once the amounts it was opened with are in.
        /// </summary>
        public bool IsDisplayReady => _parameter != null;

        public bool ShowDisclosure => !string.IsNullOrEmpty(DCLADisclaimerText);

        public bool RegularPayOption => _currentAmountDue?.Amount > 0;

        public bool OptionInLieuRegularPayment => _totalAmountDue?.Amount > 0;

        public bool PastDueOption => _pastAmountDue?.Amount > 0;

        public string PrincipalAmountErrorMessage => FirstErrorMessage(_principalOnlyAmount);

        public string AdditionalPrincipalAmountErrorMessage => FirstErrorMessage(_principalAdditionalAmount);

        public string SelectAmountLabelText => TextConstants.Text_SelectPaymentAmount;

        public string DCLADisclaimerText => TextConstants.Text_DCLADisclaimer;

        /// <summary>
        /// The space kept above and below the divider, in points.
        /// </summary>
        public int DividerMargins { get; } = 16;

        /// <summary>
        /// Closes the screen with the breakdown of the chosen amount.
        /// </summary>
        public IMvxAsyncCommand ConfirmClickCommand => new MvxAsyncCommand(async () =>
        {
            IsFailure = false;
            await NavigationService.Close(this, new PaymentAmountReturnParameter(PaymentBreakdown));
        });

        /// <summary>
        /// The message of the first rule the amount fails, or null while it is valid.
        /// </summary>
        private static string FirstErrorMessage(IPaymentAmount amount)
        {
            if (amount == null || amount.IsValid)
            {
                return null;
            }
            return amount.Validations.FirstOrDefault(rule => !rule.Check(amount.Amount ?? 0))?.ValidationMessage;
        }
    }
}
