/*
 * Shows the review of a scheduled payment and sends it. Prepare takes the details, breakdown,
 * account, payment method and date from the parameter, then gives the email field its rules. The
 * complete command checks the email and the terms before submitting through the payments mediator
 * inside TryExecutePendingRequestAsync. Only a reported success writes the confirmation number
 * into the shared payment details and shows it in an alert whose close button closes this screen.
 * Setting the email also sets up payments again and raises change notices for the amount due and
 * its visibility.
 */
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using ValidationResource = PrisaLix.Mobile.Core.Resources.ValidationResources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class ReviewPaymentViewModel : BaseViewModel<ReviewPaymentParameter, ReviewPaymentParameter>
    {
        #region Fields

        private readonly IAccountMediator _accountMediator;
        private readonly IDeviceHelper _deviceHelper;
        /// <summary>
        /// Created with the instance so the view can bind to Interaction from the start.
        /// </summary>
        private readonly MvxInteraction<CancelConfirmAlertQuestion> _interaction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private readonly IPaymentsMediator _paymentsMediator;
        private readonly ITimeService _timeService;

        public ReviewPaymentViewModel(IAccountMediator accountMediator, IDeviceHelper deviceHelper, IPaymentsMediator paymentsMediator, ITimeService timeService)
        {
            _accountMediator = accountMediator;
            _deviceHelper = deviceHelper;
            _paymentsMediator = paymentsMediator;
            _timeService = timeService;
            // Mirrors the check box into TermsAndConditionsField, the value the complete command
            // checks.
            OnTermsAndConditionsCheckedCommand = new MvxCommand<bool>(OnTermsAndConditionsChecked);
            // The fields exist before Prepare, so AddValidations gives the email its rules.
            EmailField = new StringInputValidatableObject();
            // Starts at the default false, so the terms must be checked before a payment can be
            // sent.
            TermsAndConditionsField = new InputValidatableObject<bool>();
            CompletePaymentCommand = new MvxAsyncCommand(CompletePaymentAsync);
        }

        private AccountPaymentDetails _accountPaymentDetails;
        private StringInputValidatableObject _emailField;
        private Account _paymentAccount;
        private IPaymentBreakdown _paymentBreakdown;
        private InputValidatableObject<bool> _termsAndConditionsField;
        private string _keyboardType;
        /// <summary>
        /// May be null; the request then carries no debit info.
        /// </summary>
        private Wallet _paymentMethod;
        private DateTimeOffset _paymentDate;

        #endregion

        #region Public Properties

        public AccountPaymentDetails AccountPaymentDetails { private get => _accountPaymentDetails; set => _accountPaymentDetails = value; }
        public IPaymentBreakdown PaymentBreakdown { private get => _paymentBreakdown; set => _paymentBreakdown = value; }
        public Account PaymentAccount { get => _paymentAccount; set => _paymentAccount = value; }
        public StringInputValidatableObject EmailField { get => _emailField; set => _emailField = value; }
        public InputValidatableObject<bool> TermsAndConditionsField { get => _termsAndConditionsField; set => _termsAndConditionsField = value; }
        public string TermsAndConditionsText => CommonResources.Review_Payment_Policy_Lbl;
        public string KeyboardType { private get => _keyboardType; set => _keyboardType = value; }
        /// <summary>
        /// True only for a positive amount, so a zero amount or a missing breakdown hides it.
        /// </summary>
        public bool ShowAmountDue => AmountDue > 0;
        /// <summary>
        /// Prefers AmountDue when positive, else the total, else 0 when no breakdown is set.
        /// Example: AmountDue 0 and total 120.50 gives 120.50; AmountDue 80 gives 80.
        /// </summary>
        public decimal AmountDue => PaymentBreakdown != null && PaymentBreakdown.AmountDue?.Amount > 0
                                                         ? PaymentBreakdown.AmountDue.Amount.Value
                                                         : PaymentBreakdown?.AmountToPayTotal?.Amount ?? 0;

        /// <summary>
        /// Display flags (ConstVariables.YES or NO): the review button shows, the Speedpay promotion
        /// (sponsor, promo discount, disclaimer) is hidden, and no promo images or disclaimers are
        /// used; no promotion runs in the app.
        /// </summary>
        public string HidePaymentReviewUponInitialization => ConstVariables.NO;
        public string HideSpeedpayUponInitialization => ConstVariables.YES;
        public string ShowSpinPromoImages => ConstVariables.NO;
        public string ShowSpinPromoDisclaimers => ConstVariables.NO;

        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;
        public IMvxCommand GoBackToMakePaymentCommand { get; }
        public IMvxCommand GoToTermsOfServiceCommand { get; }
        public IMvxCommand CompletePaymentCommand { get; private set; }
        public IMvxCommand<bool> OnTermsAndConditionsCheckedCommand { get; private set; }

        #endregion

        #region Base Abstract

        protected sealed override string TitleLocalizationResource => nameof(CommonResources.Review_Scheduled_Payment_Title);

        #region Public Methods

        public sealed override void Prepare(ReviewPaymentParameter parameter)
        {
            AccountPaymentDetails = parameter.AccountPaymentDetails;
            PaymentBreakdown = parameter.PaymentBreakdown;
            PaymentAccount = parameter.PaymentAccount;
            _paymentMethod = parameter.PaymentMethod;
            _paymentDate = parameter.PaymentDate;
            // Attaches the callback and rules to the email field made in the constructor, after
            // the payment data is in place.
            AddValidations();
        }

        public sealed override void SendAnalytics()
        {
            // Records the review as an analytics state with no extra data.
            AnalyticsService.TrackState(Resources.AnalyticsStates.PAGE_VIEW_PAYMENTS_REVIEW, null);
        }

        #endregion

        #endregion

        #region Helpers

        /// <summary>
        /// Does nothing if EmailField was set to null through its public setter; the required rule
        /// is added before the format rule.
        /// </summary>
        private void AddValidations()
        {
            if (EmailField != null)
            {
                // Each value set on the email runs EmailFieldValueSetCallback, which refreshes the
                // shown amounts.
                EmailField.ValueSetCallback = EmailFieldValueSetCallback;
                EmailField.Validations.Add(new IsRequiredRule
                {
                    ValidationMessage = ValidationResource.Email_Error_Required
                });
                EmailField.Validations.Add(new EmailRule
                {
                    ValidationMessage = ValidationResource.Email_Error_IsInvalid
                });
            }
        }

        /// <summary>
        /// Sends the payment once the email is valid and the terms are accepted, then shows its
        /// confirmation number and closes the review.
        /// </summary>
        private async Task CompletePaymentAsync()
        {
            // Validate runs first, and the terms are read only once the email passes; either
            // failure ends the command with nothing sent.
            if (!EmailField.Validate() || !TermsAndConditionsField.Value)
            {
                return;
            }

            // Filled inside the lambda and read only when sent is true.
            string confirmation = null;
            // The account number prefers the text form and falls back to the number's ToString.
            // The amount prefers AmountBeingPaid and falls back to AmountDue; for example,
            // AmountBeingPaid null with AmountDue 80 sends 80.
            var sent = await TryExecutePendingRequestAsync(async () => confirmation = await _paymentsMediator.SubmitPaymentAsync(new PaymentRequest
            {
                ProductType = PaymentAccount.ProductType,
                EmailAddress = EmailField.Value,
                CustomerInfo = new CustomerInfo { AccountNumber = PaymentAccount.AccountNumberString ?? PaymentAccount.AccountNumber.ToString() },
                DebitInfo = _paymentMethod == null ? null : new DebitInfo(_paymentMethod),
                PaymentInfo = new PaymentInfo { ScheduledPaymentDate = _paymentDate, PaymentAmount = PaymentBreakdown?.AmountBeingPaid ?? AmountDue },
            }));
            // A false result leaves the screen as it is, with no alert.
            if (sent)
            {
                // The payment screen shares these details and shows the receipt once they carry it.
                AccountPaymentDetails.ConfirmationNumber = confirmation;
                // The alert's only button runs Close, so this screen stays until the alert is
                // dismissed.
                DisplayAlert(TextConstants.PageTitles_PaymentConfirmation, $"{TextConstants.Text_ConfirmationNumberHeader}: {confirmation}",
                    new AlertButton(TextConstants.ButtonText_Close, Close));
            }
        }

        private void OnTermsAndConditionsChecked(bool selected)
        {
            TermsAndConditionsField.Value = selected;
        }

        /// <summary>
        /// Runs after each email value set and hands the setup result to UpdateUI.
        /// </summary>
        private async void EmailFieldValueSetCallback()
        {
            var response = await _paymentsMediator.SetupPayments();
            UpdateUI(response);
        }

        /// <summary>
        /// Refreshes the amounts shown once the payments are set up again.
        /// </summary>
        private void UpdateUI(PaymentLimits paymentLimits)
        {
            // Both values are computed from PaymentBreakdown, so these notices make bound views
            // read them again.
            RaisePropertyChanged(nameof(AmountDue));
            RaisePropertyChanged(nameof(ShowAmountDue));
        }

        #endregion
    }
}
