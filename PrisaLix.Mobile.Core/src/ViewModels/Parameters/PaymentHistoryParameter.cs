/*
 * Passes the account whose payment history is shown; it is set once, at construction.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class PaymentHistoryParameter
    {
        public PaymentHistoryParameter(Account account) => Account = account;

        public Account Account { get; private set; }
    }
}
