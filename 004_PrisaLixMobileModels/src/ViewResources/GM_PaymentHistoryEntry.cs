using System;

namespace PrisaLix.Mobile.Models.ViewResources
{
    /// <summary>
    /// One row of a transaction history as shown: the amount, what it was and when it was paid.
    /// </summary>
    public class GM_PaymentHistoryEntry
    {
        public decimal Amount { get; set; }

        public string Description { get; set; }

        public DateTime DateOfPayment { get; set; }
    }
}
