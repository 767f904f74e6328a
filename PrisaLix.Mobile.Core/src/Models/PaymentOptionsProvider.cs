namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The other-payment options of the account on screen.
    /// </summary>
    public static class PaymentOptionsProvider
    {
        public static OtherPaymentsDetails OtherPaymentsDetails { get; set; } = new OtherPaymentsDetails();
    }

    public sealed class OtherPaymentsDetails
    {
        public bool IsFinalized { get; set; }

        public bool IsPayPlanIneligible { get; set; }

        public bool IsAccountPaidAhead { get; set; }
    }
}
