/*
 * Passes a list of transaction history entries together with the account number, held as a string.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class TransactionHistoryParameter
    {
        public TransactionHistoryParameter(List<TransactionHistory> transactionHistory, string accountNumber)
        {
            // The list is stored by reference, so later changes the caller makes to it show up
            // here.
            Transactions = transactionHistory;

            AccountNumber = accountNumber;
        }

        public List<TransactionHistory> Transactions { get; private set; }

        public string AccountNumber { get; private set; }
    }
}
