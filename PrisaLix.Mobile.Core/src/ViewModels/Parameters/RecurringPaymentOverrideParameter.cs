using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// A one-time payment that would override the account's active AutoPay plan.
    /// </summary>
    public sealed class RecurringPaymentOverrideParameter
    {
        public Wallet Wallet { get; set; }

        public RecurringPayment NewPayment { get; set; }

        public Account Loan { get; set; }

        public RecurringPayment RecurringPayment { get; set; }
    }
}
