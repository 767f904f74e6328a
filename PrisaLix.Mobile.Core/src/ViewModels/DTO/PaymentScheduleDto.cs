namespace PrisaLix.Mobile.Core.ViewModels.DTO
{
    /// <summary>
    /// The payment schedule a breakdown is drawn for.
    /// </summary>
    public sealed class PaymentScheduleDto
    {
        /// <summary>
        /// Whether the customer may change the amount (then the breakdown says "Amount to Pay").
        /// </summary>
        public bool CanUpdatePaymentAmount { get; set; }
    }
}
