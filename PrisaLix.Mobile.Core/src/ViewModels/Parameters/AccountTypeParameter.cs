/*
 * Navigation argument that holds an optional payment method type. Through its second constructor
 * it also holds a flag for offering a debit choice, an account and an email address.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// <see cref="AccountTypeParameter"/> is the navigation argument passed to the ViewModel specified in <see cref="AddCreditCardViewModel"/>.
    /// </summary>
    public sealed class AccountTypeParameter
    {
        public PaymentMethodType? PaymentMethodType;
        public bool ShowDebitChoice;
        public Account Account;
        public string EmailAddress;

        /// <summary>
        /// Only the type is set here. ShowDebitChoice stays false and Account and EmailAddress stay
        /// null, so a receiver has to allow for those defaults.
        /// </summary>
        public AccountTypeParameter(PaymentMethodType? paymentMethodType)
        {
            this.PaymentMethodType = paymentMethodType;
        }

        public AccountTypeParameter(PaymentMethodType? paymentMethodType, bool showDebitChoice, Account account, string emailAddress)
        {
            this.PaymentMethodType = paymentMethodType;
            ShowDebitChoice = showDebitChoice;
            Account = account;
            EmailAddress = emailAddress;
        }
    }
}
