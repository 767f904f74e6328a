/*
 * Fixed English payment-breakdown texts. Being const, they bypass the string resources and are
 * copied into each caller at compile time, so a change needs those callers rebuilt.
 */
namespace PrisaLix.Mobile.Resources.Messages
{
    /// <summary>
    /// Texts of the payment breakdown.
    /// </summary>
    public static class PaymentBreakdownConstants
    {
        public const string AmountToPayTitle = "Amount to Pay";
        public const string AmountDueTitle = "Amount Due";
        public const string PaymentBreakdownTitle = "Payment Breakdown";
        public const string PaymentBreakdownDisclaimer = "Your payment is applied to any amount past due first, then to the amount due, and any remainder to principal.";
    }
}
