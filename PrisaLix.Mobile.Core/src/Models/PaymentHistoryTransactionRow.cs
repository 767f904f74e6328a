using System;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// One row of the payment history report's transactions: a group of transactions, one of its
    /// details, or a row that follows another transaction. Flags are "1" when set.
    /// </summary>
    public sealed class PaymentHistoryTransactionRow
    {
        public string TransactionType { get; set; }

        public List<PaymentHistoryTransactionRow> TransactionDetails { get; set; }

        public List<PaymentHistoryTransactionRow> ItemRows { get; set; }

        public string IsReversed { get; set; }

        public string Reverses { get; set; }

        public string IsMilestoneRow { get; set; }

        public string EarliestPaymentDateString { get; set; }

        public bool FollowsTransaction { get; set; }

        public string CreditHex { get; set; }

        public string ItemTitle { get; set; }

        public string ItemDescription { get; set; }

        public DateTime ItemDate { get; set; }

        public string TransactionReason { get; set; }

        public string RediCode { get; set; }

        public DateTime TransactionDate { get; set; }

        public string TransactionDateString { get; set; }

        public string CreditDisplay { get; set; }

        public string DebitDisplay { get; set; }
    }
}
