/*
 * Adds a payment amount to the base's account. Both are read-only after construction, and the
 * protected constructor lets only subclasses create one.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment
{
    public class BaseReviewPaymentParameter : BasePaymentParameter
    {
        readonly decimal paymentAmount;

        protected BaseReviewPaymentParameter(Account account, decimal paymentAmount) : base(account) => this.paymentAmount = paymentAmount;

        public decimal PaymentAmount => paymentAmount;
    }
}
