/*
 * Holds the details of a planned AutoPay: the account, the amount, the card and profile ids, the
 * receipt email and the schedule.
 */
namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// An AutoPay plan as the confirmation screen fills it.
    /// </summary>
    public sealed class AutoPayRequest
    {
        public long AccountNumber { get; set; }

        /// <summary>
        /// Nullable, so an amount that was never set stays null rather than reading as zero.
        /// </summary>
        public decimal? AmountDue { get; set; }

        public string CardNumberLast4Digits { get; set; }

        /// <summary>
        /// Dates and the frequency are plain strings; this type does not parse or check them.
        /// </summary>
        public string NextAutopayDueDate { get; set; }

        public string ProfileAddressId { get; set; }

        public string ProfileCardId { get; set; }

        public string ProfileId { get; set; }

        public string ProfilePaymentAccountId { get; set; }

        public string ProfileSiteId { get; set; }

        public string ReceiptEmailAddress { get; set; }

        public string ScheduledExecutionDate { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public string ExecutionFrequency { get; set; }
    }
}
