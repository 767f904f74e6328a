using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AutoPayParameter"/> is the navigation argument passed to the ViewModel specified in <see cref="SelectPaymentDateViewModel"/>.
    /// </summary>
    public sealed class AutoPayParameter
    {
        /// <summary>
        /// The account whose autopay date is being chosen; set only in the constructor.
        /// </summary>
        private Account _account;

        public Account Account
        {
            get => _account;
            private set => _account = value;
        }

        public long AccountNumber => Account.AccountNumber;

        /// <summary>
        /// The account's existing plan, if any; without one a new plan is set up.
        /// </summary>
        public RecurringPayment AutoPay => Account.RecurringPaymentInfo;

        public string PlanId => AutoPay?.ScheduleId;

        public bool IsNewAutoPay => AutoPay == null;

        public AutoPayParameter(Account account)
        {
            this.Account = account;
        }
    }
}
