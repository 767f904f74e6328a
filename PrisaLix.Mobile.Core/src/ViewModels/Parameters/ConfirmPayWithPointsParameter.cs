using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Parameter of the pay-with-points confirmation screen.
    /// </summary>
    public sealed class ConfirmPayWithPointsParameter : BaseConfirmPaymentParameter
    {
        public ConfirmPayWithPointsParameter(Api.Models.Response.Account paymentAccount, decimal amount)
        {
            PaymentAccount = paymentAccount;
            Amount = amount;
        }

        /// <summary>
        /// The loan the points paid, and the dollars they paid.
        /// </summary>
        public Api.Models.Response.Account PaymentAccount { get; }

        public decimal Amount { get; }
    }
}
