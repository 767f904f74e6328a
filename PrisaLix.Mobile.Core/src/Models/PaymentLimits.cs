namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The payment amounts allowed for the signed-in customer.
    /// </summary>
    public sealed class PaymentLimits
    {
        public decimal AvailablePaymentAmount { get; set; }

        public decimal MaximumPaymentAmount { get; set; }
    }
}
