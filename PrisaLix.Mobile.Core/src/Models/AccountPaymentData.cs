using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// An account's payment figures as the payment screens use them (see
    /// AccountExtensions.PaymentData).
    /// </summary>
    public sealed class AccountPaymentData
    {
        public string ScheduledPaymentId { get; set; }

        public DateTimeOffset? PaymentDueDate { get; set; }

        public DateTimeOffset? LastPaymentDate { get; set; }

        /// <summary>
        /// The most the reward points can pay, in dollars; none without a rewards offer.
        /// </summary>
        public decimal? RedeemUpTo { get; set; }

        public decimal? BalanceDue { get; set; }

        /// <summary>
        /// The amount due now (past due and current).
        /// </summary>
        public decimal AmountDue { get; set; }
    }
}
