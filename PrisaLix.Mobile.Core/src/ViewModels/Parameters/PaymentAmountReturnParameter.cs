using PrisaLix.Mobile.Core.Models.PaymentBreakdown;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Always holds a breakdown; the amount is read from it, so a null breakdown makes
    /// PaymentAmount throw.
    /// </summary>
    public sealed class PaymentAmountReturnParameter
    {
        private readonly IPaymentBreakdown paymentBreakdown;

        /// <summary>
        /// Returns a parameter with the payment breakdown created from the payment amount.
        /// </summary>
        public PaymentAmountReturnParameter(IPaymentAmount paymentAmount) : this(new UserChosenPaymentInformation(paymentAmount))
        {
        }
        /// <summary>
        /// Returns a parameter with the payment breakdown that was created in the last step. Returning the payment breakdown avoids showing stale
        /// data to the user that doesn't match the payment details against the available amounts.
        /// </summary>
        public PaymentAmountReturnParameter(IPaymentBreakdown paymentBreakdown) => this.paymentBreakdown = paymentBreakdown;

        public IPaymentBreakdown PaymentBreakdown => paymentBreakdown;

        /// <summary>
        /// Derived on each read, so it always matches the stored breakdown.
        /// </summary>
        public IPaymentAmount PaymentAmount => paymentBreakdown.AmountToPayTotal;
    }
}
