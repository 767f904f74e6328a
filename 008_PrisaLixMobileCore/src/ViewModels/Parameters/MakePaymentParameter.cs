using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// Carries the account chosen for the make-payment flow.
    /// </summary>
    public sealed class MakePaymentParameter
    {
        public MakePaymentParameter(Account account) => Account = account;

        public Account Account { get; private set; }
    }
}
