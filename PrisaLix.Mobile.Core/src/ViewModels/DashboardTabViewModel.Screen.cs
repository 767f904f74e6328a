namespace PrisaLix.Mobile.Core.ViewModels
{
    using System.Threading.Tasks;
    using PrisaLix.Mobile.Api.Enums;
    using PrisaLix.Mobile.Api.Models.Response;
    using PrisaLix.Mobile.Core.Constants;
    using PrisaLix.Mobile.Core.Enums;
    using PrisaLix.Mobile.Core.Stores;
    using PrisaLix.Mobile.Core.ViewModels.Cards;
    using PrisaLix.Mobile.Core.ViewModels.Parameters;
    using MvvmCross.Commands;

    /// <summary>
    /// What the dashboard screen shows for the selected card beside the carousel.
    /// </summary>
    public sealed partial class DashboardTabViewModel
    {
        private IMvxAsyncCommand _requestPayoffCommand;

        /// <summary>
        /// "{n} payments remaining" for the selected account; nothing without an account.
        /// </summary>
        public string PaymentsRemainingText => SelectedItem?.Account == null
            ? null
            : string.Format(Strings.GetString("Dashboard_Label_RemainingPaymentCount"), SelectedItem.Account.RemainingPayments);

        public string ProvideFeedbackText => Strings.GetString("FeedbackSurvey");

        /// <summary>
        /// The selected account is not past due.
        /// </summary>
        public bool IsTodayAnonSchedule => SelectedItem?.Account?.SystemOfRecordState != SystemOfRecordState.PastDue;

        public string DCLADisclaimer => Strings.GetString("Text_DCLADisclaimer");

        public bool IsFineDisclaimerVisible => !string.IsNullOrEmpty(DCLADisclaimer);

        /// <summary>
        /// The payoff button shows for a loan that is no open-ended lease and has a payoff amount.
        /// </summary>
        public bool ShowPayoffButton => SelectedItem?.Account is Account account && !account.IsOpenEndedLease &&
                                        (account.PayoffQuote?.PayoffAmount ?? default) > 0;

        /// <summary>
        /// Asks the server for the selected account's payoff quote, then opens it.
        /// </summary>
        public IMvxAsyncCommand RequestPayoffCommand
            => _requestPayoffCommand ?? (_requestPayoffCommand = new MvxAsyncCommand(async () =>
            {
                SelectedItem.Account.PayoffQuote = await _accountMediator.GetPayoffQuoteAsync(SelectedItem.Account.AccountNumber.ToString());
                await NavigationService.Navigate<PayoffQuoteViewModel, Account>(SelectedItem.Account);
            }));

        /// <summary>
        /// Opens the page a link of the selected card stands for, on the card's account.
        /// </summary>
        private Task OnAccountLinkSelected(AccountLinkViewModel link)
        {
            var account = SelectedItem.Account;
            // Statements and Payment History read the shared selection as they open, before this
            // screen has gone and written it.
            ViewModelStore.GlobalSelectedAccountNumber = account.AccountNumber;
            switch (link?.LinkType)
            {
                case AccountLinkType.Statements:
                    return NavigationService.Navigate<StatementsViewModel>();
                case AccountLinkType.PaymentHistory:
                    return NavigationService.Navigate<PaymentHistoryViewModel>();
                case AccountLinkType.PayoffAmount:
                    return RequestPayoffCommand.ExecuteAsync();
                case AccountLinkType.AccountInformation:
                case AccountLinkType.VehicleAccountInformation:
                    return NavigationService.Navigate<VehicleAccountDetailsViewModel, AccountInformationParameter>(new AccountInformationParameter(account, HasMultipleAccounts));
                case AccountLinkType.MyDealership:
                    return NavigationService.Navigate<DealershipInfoViewModel, Account>(account);
                default:
                    return Task.CompletedTask;
            }
        }

        private void RaiseSelectedItemDependents()
        {
            RaisePropertyChanged(nameof(SelectedIndex));
            RaisePropertyChanged(nameof(PaymentsRemainingText));
            RaisePropertyChanged(nameof(IsTodayAnonSchedule));
            RaisePropertyChanged(nameof(ShowPayoffButton));
        }
    }
}
