/*
 * Pairs an account with one transaction history entry. Both are set in the constructor and stay
 * writable afterwards.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class TransactionHistoryAndAccount
    {
        Account account;

        TransactionHistory transactionHistory;

        /// <summary>
        /// Neither argument is checked for null.
        /// </summary>
        public TransactionHistoryAndAccount(Account account, TransactionHistory transactionHistory)
        {
            Account = account;
            TransactionHistory = transactionHistory;
        }

        public Account Account { get => account; set => account = value; }
        public TransactionHistory TransactionHistory { get => transactionHistory; set => transactionHistory = value; }
    }
}
