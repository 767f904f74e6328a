/*
 * Pairs an email address with an account. The constructor writes the backing fields directly, and
 * both properties can still be set afterwards.
 */
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class ContactInformationParameter
    {
        private string _emailAddress;
        private Account _account;

        public string EmailAddress
        { get => _emailAddress; set => _emailAddress = value; }

        public Account Account
        { get => _account; set => _account = value; }

        public ContactInformationParameter(string email, Account account)
        {
            this._emailAddress = email;
            this._account = account;
        }
    }
}
