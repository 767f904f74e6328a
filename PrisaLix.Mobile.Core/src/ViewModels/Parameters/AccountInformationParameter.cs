/*
 * Carries the account to show and whether it is a linked account. Both are fixed at construction,
 * and VehicleAccountDetailsViewModel reads them in Prepare.
 */
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class AccountInformationParameter
    {
        public Account Account { get; private set; }
        public bool IsLinkedAccount { get; private set; }

        public AccountInformationParameter(Account account, bool isLinkedAccount)
        {
            this.Account = account;
            this.IsLinkedAccount = isLinkedAccount;
        }
    }
}
