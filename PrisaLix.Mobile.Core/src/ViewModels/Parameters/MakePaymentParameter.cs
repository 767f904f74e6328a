using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Carries the account chosen for the make-payment flow.
    /// </summary>
    public sealed class MakePaymentParameter
    {
        public MakePaymentParameter(Account account) => Account = account;

        public Account Account { get; private set; }

        /// <summary>
        /// The customer may pick the payment date: the account takes future-dated payments.
        /// </summary>
        public bool AllowAlternativePaymentMethods => Account.FutureDateEligibleFlag;

        /// <summary>
        /// An AutoPay plan is on file for the account.
        /// </summary>
        public bool RecurringPayment => Account.ACHEnrolled;
    }
}
