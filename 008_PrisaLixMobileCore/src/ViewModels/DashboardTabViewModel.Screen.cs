namespace PrisaLix.Mobile.Core.ViewModels
{
    using PrisaLix.Mobile.Api.Enums;
    using PrisaLix.Mobile.Api.Models.Response;
    using PrisaLix.Mobile.Core.Constants;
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
        /// Opens the payoff quote of the selected account.
        /// </summary>
        public IMvxAsyncCommand RequestPayoffCommand
            => _requestPayoffCommand ?? (_requestPayoffCommand = new MvxAsyncCommand(
                () => NavigationService.Navigate<PayoffQuoteViewModel, Account>(SelectedItem.Account)));

        private void RaiseSelectedItemDependents()
        {
            RaisePropertyChanged(nameof(SelectedIndex));
            RaisePropertyChanged(nameof(PaymentsRemainingText));
            RaisePropertyChanged(nameof(IsTodayAnonSchedule));
        }
    }
}
