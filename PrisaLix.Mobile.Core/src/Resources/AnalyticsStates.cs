/*
 * Lists the page names the payment screens report, written as lowercase paths whose levels are
 * separated by colons.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Page names the payment screens report to analytics.
    /// </summary>
    public static class AnalyticsStates
    {
        public const string OtherPaymentsMakeAPayment = "other payments:make a payment";
        /// <summary>
        /// Each payment-method state extends OtherPaymentsMakeAPayment by one level; for example,
        /// OtherPaymentsMakeAPaymentMailCheck is "other payments:make a payment" followed by ":mail
        /// check".
        /// </summary>
        public const string OtherPaymentsMakeAPaymentCashMoneyGram = "other payments:make a payment:cash moneygram";
        public const string OtherPaymentsMakeAPaymentCashWU = "other payments:make a payment:cash western union";
        public const string OtherPaymentsMakeAPaymentCreditMoneyGram = "other payments:make a payment:credit moneygram";
        public const string OtherPaymentsMakeAPaymentCreditWU = "other payments:make a payment:credit western union";
        public const string OtherPaymentsMakeAPaymentMailCheck = "other payments:make a payment:mail check";
        public const string OtherPaymentsMakeAPaymentPhoneAgentAssisted = "other payments:make a payment:phone agent assisted";
        /// <summary>
        /// This path starts from a different root, "payments", so it is not under the
        /// other-payments path.
        /// </summary>
        public const string PAGE_VIEW_PAYMENTS_REVIEW = "payments:review";
    }
}
