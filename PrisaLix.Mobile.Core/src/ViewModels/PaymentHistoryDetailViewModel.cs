/*
 * Shows one payment from the history list and offers to cancel it. Prepare receives the account
 * and the payment together. Computed properties decide which amount is shown and whether the
 * cancel button appears. The delete command checks pending status locally, then either raises a
 * confirmation interaction for the view or shows an error alert. Only when the user confirms does
 * ConfirmDelete_OnUserResponse delete the payment through the profile service and close with a
 * result that tells the list screen to reload.
 */
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System;

using MvvmCross.Navigation;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class PaymentHistoryDetailViewModel : BaseViewModel<PaymentHistoryAndAccount, PaymentHistoryDetailReturnParameter>
    {
        readonly IProfileService ProfileService;
        /// <summary>
        /// The view subscribes to this interaction and shows the confirm dialog. Each raised
        /// question carries the callback that receives the user's choice.
        /// </summary>
        MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction;
        Account _account;
        PaymentHistory _selectedHistoryEntry;
        MvxAsyncCommand _deleteCommand;
        readonly IAccountMediator _accountMediator;

        public PaymentHistoryDetailViewModel(IProfileService profileService, IAccountMediator accountMediator)
        {
            ProfileService = profileService;
            _accountMediator = accountMediator;
            _confirmDeleteInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
            // The command can run only while IsBusy is false, so a second tap cannot start another
            // check while one is in progress.
            _deleteCommand = new MvxAsyncCommand(deleteAsync, () => !IsBusy);
        }

        public Account Account { get => _account; private set => _account = value; }
        public PaymentHistory SelectedHistoryEntry { get => _selectedHistoryEntry; private set => _selectedHistoryEntry = value; }
        /// <summary>
        /// Shows the larger of the payment amount and the amount past due. For example, a payment
        /// of 50 with 80 past due shows 80.
        /// </summary>
        public decimal TotalAmountPaid => _selectedHistoryEntry.PaymentAmount < _selectedHistoryEntry.AmtPastDue
                ? _selectedHistoryEntry.AmtPastDue
                : _selectedHistoryEntry.PaymentAmount;
        /// <summary>
        /// Requires a payment id above zero and a dealer number of zero. For example, a payment
        /// with id 12 and dealer 3 hides the button.
        /// </summary>
        public bool ShowCancelPaymentButton => _selectedHistoryEntry.PaymentId > 0 && _selectedHistoryEntry.DealerNumber == 0;

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction => _confirmDeleteInteraction;
        public IMvxAsyncCommand DeleteCommand => _deleteCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Prepare(PaymentHistoryAndAccount selectedEntry)
        {
            Account = selectedEntry.Account;
            SelectedHistoryEntry = selectedEntry.PaymentHistory;
        }

        protected override sealed string TitleLocalizationResource => nameof(Constants.TextConstants.PageTitles_PaymentDetails);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SendAnalytics()
        {
            // Reports the state under the class name with the account number as its only value, so
            // Account must already be set by Prepare.
            AnalyticsService.TrackState(
                nameof(PaymentHistoryDetailViewModel),
                new Dictionary<string, string>
                {
                    { "AccountNumber", Account.AccountNumber.ToString() }
                });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task deleteAsync()
        {
            IsBusy = true;

            // No endpoint answers this; only a pending payment can be cancelled (the server checks
            // it again).
            CheckPaymentCancellationEligibilityResponse checkPaymentEligibilityResponse = new CheckPaymentCancellationEligibilityResponse
            {
                Eligible = SelectedHistoryEntry.IsPaymentPending,
                IneligiblePaymentMessage = Constants.TextConstants.Notification_Text_PaymentHistoryDeleteError
            };
            if (checkPaymentEligibilityResponse != null)
            {
                if (checkPaymentEligibilityResponse.Eligible)
                {
                    // The message joins the scheduled date, written as full month name, day and
                    // four-digit year, with the amount in current-culture currency to two
                    // decimals.
                    var confirmDeleteAlertQuestion = new CancelConfirmAlertQuestion
                    {
                        Question = Constants.TextConstants.Alert_Title_DeletePayment,
                        Message = $"{SelectedHistoryEntry.ScheduledPaymentDate:MMMM d, yyyy} {TotalAmountPaid:C2}",
                        Callback = ConfirmDelete_OnUserResponse,
                        CancelOption = new InteractionDialogAnswer { Text = Constants.TextConstants.Alert_Button_Cancel, OptionResult = DialogOptionResult.CANCEL },
                        ConfirmOption = new InteractionDialogAnswer { Text = Constants.TextConstants.Alert_Button_DeletePayment, OptionResult = DialogOptionResult.Yes }
                    };

                    // Raising returns at once and the answer arrives later through
                    // ConfirmDelete_OnUserResponse, so the busy flag below clears before the user
                    // replies.
                    _confirmDeleteInteraction.Raise(confirmDeleteAlertQuestion);
                }
                else
                {
                    // A payment that is not pending gets a plain alert with an empty title and an
                    // OK button, and nothing is deleted.
                    await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(checkPaymentEligibilityResponse.IneligiblePaymentMessage, "", Constants.TextConstants.Alert_Button_Ok);
                }
            }

            IsBusy = false;

            // Makes the command check its !IsBusy condition again, so the delete button becomes
            // tappable again.
            _deleteCommand.RaiseCanExecuteChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConfirmDelete_OnUserResponse(DialogOptionResult result)
        {
            // Any answer other than Yes, including Cancel, does nothing.
            if (result == DialogOptionResult.Yes)
            {
                // Runs on a pool thread and is not awaited, so the callback returns at once while
                // deletion and closing carry on.
                Task.Run(async () =>
                {
                    IsBusy = true;

                    await ProfileService.DeletePaymentAsync(SelectedHistoryEntry.PaymentId.ToString(), Account.ProductType.GetDescription(), Account.AccountNumber.ToString(), System.Threading.CancellationToken.None);

                    // Closes only after the delete call completes. The list screen reloads its
                    // history when the returned result's EntryDeleted is true.
                    await NavigationService.Close(this, new PaymentHistoryDetailReturnParameter(true));

                    IsBusy = false;
                });
            }
        }
    }

    /// <summary>
    /// Bundles the account and the chosen payment into the single navigation parameter that the
    /// detail screen's Prepare expects.
    /// </summary>
    public sealed class PaymentHistoryAndAccount
    {
        public Account Account { get; set; }
        public PaymentHistory PaymentHistory { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentHistoryAndAccount(Account account, PaymentHistory paymentHistory)
        {
            Account = account;
            PaymentHistory = paymentHistory;
        }

    }
}
