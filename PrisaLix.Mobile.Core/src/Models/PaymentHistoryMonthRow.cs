using System;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// One month of the payment history report: what was paid, what was left and the interest.
    /// </summary>
    public sealed class PaymentHistoryMonthRow
    {
        public DateTime Earliest { get; set; }

        public DateTime ShortDate { get; set; }

        public string ShortDateString { get; set; }

        public string PaidAsNumericDisplay { get; set; }

        public string OutstandingBalanceDisplay { get; set; }

        public string PaidInterestDisplay { get; set; }
    }
}
