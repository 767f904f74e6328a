using System.Threading.Tasks;
using MvvmCross.ViewModels;

using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Cancel screen that asks for confirmation through an interaction before reporting the result.
    /// </summary>
    public abstract class CancelAlertViewModel : CancelViewModel
    {
        private MvxInteraction<CancelConfirmAlertQuestion> _interaction;
        public MvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            get => _interaction;
            protected set => _interaction = value;
        }

        /// <summary>
        /// The flag is set before raising so a response arriving during the raise is still
        /// accepted.
        /// </summary>
        protected override async Task DoCancellationLogic()
        {
            expectOnUserResponse = true;
            _interaction.Raise(new CancelConfirmAlertQuestion(
                Locale.AreYouSureYouWantToCancel,
                AnalyticsEvent.PaymentCancelBackToDashboard,
                CancelButtonText,
                Locale.Cancel));
            await WaitForOnUserResponseOrTimeoutAsync();
        }

        /// <summary>
        /// Ignores responses that arrive when none is expected, so the result callback fires at
        /// most once per prompt.
        /// </summary>
        protected void OnUserResponse(DialogOptionResult result)
        {
            if (!expectOnUserResponse) return;
            expectOnUserResponse = false;
            Callback(result == DialogOptionResult.Positive);
        }
    }
}
