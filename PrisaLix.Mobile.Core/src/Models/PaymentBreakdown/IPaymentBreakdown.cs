namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    /// <summary>
    /// How a payment splits into the amount due, the amount to principal and the total.
    /// </summary>
    public interface IPaymentBreakdown
    {
        IPaymentAmount AmountDue { get; }

        IPaymentAmount AmountToPrincipal { get; }

        IPaymentAmount AmountToPayTotal { get; }

        /// <summary>
        /// The total being paid.
        /// </summary>
        decimal? AmountBeingPaid { get; set; }

        /// <summary>
        /// The total the customer pays.
        /// </summary>
        decimal AmountToPay { get; }

        /// <summary>
        /// The part of the priority (late) amount the payment leaves unpaid.
        /// </summary>
        decimal LatePaymentAmount { get; }
    }
}
