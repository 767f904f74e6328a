using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// What the make-payment screen shows beside the fields: the form's captions, the account's
    /// name and logo, the hints and disclaimers, and the receipt once a payment went through.
    /// </summary>
    public sealed partial class MakePaymentViewModel
    {
        private MakePaymentForm _dataContext;

        /// <summary>
        /// The form's fields; made on first use, after Prepare has set the account.
        /// </summary>
        public MakePaymentForm DataContext => _dataContext ?? (_dataContext = new MakePaymentForm(
            new PaymentFormField(ElementIDs.AmountToPayValidationLabel, TextConstants.Text_AmountToPayFieldHeader, TextConstants.Text_Placeholder_EnterAmount),
            new PaymentFormField(ElementIDs.PaymentMethodValidationLabel, TextConstants.Text_PaymentMethodHeader, TextConstants.Text_Placeholder_PaymentMethod),
            new PaymentFormField(ElementIDs.PaymentDateValidationLabel, TextConstants.Text_PaymentDateHeader, TextConstants.Text_PaymentDate),
            _accountData?.ShowRefinance ?? false));

        public string ContinueButtonText => TextConstants.ButtonText_ReviewPayment;

        public string CustomerFirstName => _accountData?.NameOnAccount;

        /// <summary>
        /// The make logo stays hidden while the vehicle has no brand logo.
        /// </summary>
        public bool IsMakeLogoNotFetched => string.IsNullOrEmpty(_accountData?.Vehicle?.BrandLogo);

        public bool IsSpeedPayLogoFetched { get; private set; }

        /// <summary>
        /// A payment went through once the details carry its confirmation number (the review screen
        /// shares these details).
        /// </summary>
        public bool HasSuccessfulPayment => !string.IsNullOrEmpty(_accountPaymentDetails?.ConfirmationNumber);

        public string PaymentResultDisplayText => TextConstants.Text_ConfirmationAmountPaidHeader;

        public string PaymentMethodHint => GetTextFromResource(Localization.AppStrings.ToastNoPaymentMethodSelected);

        public bool ShowPaymentMethodHint => _selectedWallet?.Value == null;

        public string DCLADisclaimer => TextConstants.Text_DCLADisclaimer;

        public string PaymentDateDisclaimer => TextConstants.Text_Payment_Date_Disclaimer;

        /// <summary>
        /// The picked date as the date row shows it (month/day/year); empty until one is picked.
        /// </summary>
        public string SelectedPaymentDateFormatted => _selectedPaymentDate?.Value?.ToString("MM/dd/yyyy");

        /// <summary>
        /// The payment details the form is filled from are in.
        /// </summary>
        public bool HasPaymentInfoSet => _accountPaymentDetails != null;

        /// <summary>
        /// The screen comes into view again: its values are read anew, as the screens it opened may
        /// have changed them.
        /// </summary>
        public void ViewPresenting() => RaiseAllPropertiesChanged();

        /// <summary>
        /// The screen leaves view: its warning banners go.
        /// </summary>
        public void ViewDismissing() => GenericWarningsToDefault();
    }
}
