/*
 * Holds the details of a finished payment for the shared confirmation screen and keeps the account
 * mediator given at construction. The account number, confirmation number, confirmation email and
 * principal-amount flag are write-only properties whose values land only in private fields.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ConfirmationPaymentViewModel : BaseConfirmPaymentViewModel<ConfirmationPaymentParameter>
    {
        /// <summary>
        /// Supplied by the container through the constructor and never reassigned.
        /// </summary>
        private readonly IAccountMediator _accountMediator;

        public ConfirmationPaymentViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
        }

        private string _accountFirstName;
        private string _accountNumber;
        private BrandLogoType _brandLogoType;
        private string _confirmationEmail;
        private string _confirmationNumber;
        private Models.PaperlessPromo _paperlessPromo;
        private bool _hasPrincipalAmount;

        /// <summary>
        /// No getter: the flag can be set from outside, but only code in this class can read it
        /// back through the field.
        /// </summary>
        public bool HasPrincipalAmount
        {
            set => _hasPrincipalAmount = value;
        }

        public string AccountNumber
        {
            set => _accountNumber = value;
        }

        public string ConfirmationNumber
        {
            set => _confirmationNumber = value;
        }

        public string ConfirmationEmail
        {
            set => _confirmationEmail = value;
        }

        /// <summary>
        /// Read-only auto-property with no initializer.
        /// </summary>
        protected override string TitleLocalizationResource { get; }
    }
}
