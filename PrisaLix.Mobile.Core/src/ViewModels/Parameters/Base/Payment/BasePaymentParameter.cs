/*
 * Base for payment parameters. It holds the account for the payment, which is fixed at
 * construction.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment
{
    public abstract class BasePaymentParameter
    {
        readonly Account account;

        protected BasePaymentParameter(Account account) => this.account = account;

        public Account PaymentAccount => account;
    }
}
