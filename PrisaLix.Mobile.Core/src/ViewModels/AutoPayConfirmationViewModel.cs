/*
 * Shows the confirmation of an autopay plan and builds the request that creates it. Prepare copies
 * the plan's values from the parameter into fields, which feed PaymentConfirmationText. The static
 * GetAutopayRequest maps the same parameter type onto an AutoPayRequest, which the review screen
 * sends before navigating here. When the screen unwinds, PopToNativeRoot resolves the account
 * mediator on first use, pops the payment screens and then reloads the profile.
 */
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models;
using MvvmCross.Navigation;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Final step of the autopay flow: confirms the plan the review sent, then unwinds the payment
    /// screens.
    /// </summary>
    public sealed class AutoPayConfirmationViewModel : BaseConfirmPaymentViewModel<ConfirmationAutoPaymentParameter>
    {
        string _paymentFrequency;
        long _accountNumber;
        decimal? _amountToPay;
        Api.Models.Response.Wallet _paymentMethod;
        DateTimeOffset? _nextPayment;
        string _confirmationEmail;
        bool _isNewAutoPay;

        /// <summary>
        /// Not injected; resolved from the container on the first PopToNativeRoot and reused after
        /// that.
        /// </summary>
        IAccountMediator _accountMediator;
        readonly IPaymentsMediator _paymentsMediator;

        public AutoPayConfirmationViewModel(IPaymentsMediator paymentsMediator)
        {
            _paymentsMediator = paymentsMediator;
        }

        public string PaymentFrequency
        {
            set => _paymentFrequency = value;
        }
        
        public long AccountNumber
        {
            set => _accountNumber = value;
        }

        public decimal? AmountToPay
        {
            set => _amountToPay = value;
        }

        public Api.Models.Response.Wallet PaymentMethod
        {
            set => _paymentMethod = value;
        }

        public DateTimeOffset? NextPayment
        {
            get => _nextPayment;
            set => _nextPayment = value;
        }

        public string ConfirmationEmail
        {
            set => _confirmationEmail = value;
        }

        public bool IsNewAutoPay
        {
            set => _isNewAutoPay = value;
        }
        
        /// <summary>
        /// The frequency must be non-null, because ToLower is called on it directly; a null amount
        /// or date formats as empty text. The date contributes only its day of the month, passed
        /// through AddSuffix.
        /// </summary>
        public string PaymentConfirmationText => string.Format(PaymentConfirmLocalization.AutoPaymentBody, _amountToPay?.FormatCurrency(), _nextPayment?.Day.AddSuffix(), _paymentFrequency.ToLower());

        public sealed override void Prepare(ConfirmationAutoPaymentParameter parameter)
        {
            // The base preparation runs first, then the plan's values are copied.
            base.Prepare(parameter);
            PaymentFrequency = parameter.PaymentFrequency;
            AccountNumber = parameter.AccountNumber;
            AmountToPay = parameter.PaymentAmount;
            PaymentMethod = parameter.PaymentMethod;
            NextPayment = parameter.PaymentDate;
            ConfirmationEmail = parameter.ConfirmationEmail;
            // The e-mail and the new-plan flag are written onto the parameter by the review screen
            // just before it navigates here.
            IsNewAutoPay = parameter.IsNewAutoPay;
        }

        protected override async Task PopToNativeRoot()
        {
            _accountMediator = _accountMediator ?? MvvmCross.Mvx.IoCProvider.Resolve<IAccountMediator>();
            string lastLoanId = await _accountMediator.GetLastLoanId();

            // The forced profile reload (true) waits until the pop has finished.
            await base.PopToNativeRoot();
            // The account data is reloaded after this screen closes, so the loan just set up
            // (lastLoanId) shows its plan.
            await _accountMediator.GetProfileAsync(true);
        }

        protected sealed override string TitleLocalizationResource => nameof(PaymentConfirmLocalization.LabelBarSetUpPaymentPlan);

        public sealed override void SendAnalytics()
        {
        }

        /// <summary>
        /// The plan's request, sent by the review before this screen confirms it. Both the frequency
        /// and the payment method must be set, because the request reads them without null checks.
        /// </summary>
        internal static AutoPayRequest GetAutopayRequest(ConfirmationAutoPaymentParameter plan)
        {
            // The lambda fills the request instance that CreateRequest supplies.
            return CreateRequest<AutoPayRequest>( wallet =>
            {
                wallet.AccountNumber = plan.AccountNumber;
                wallet.AmountDue =  plan.PaymentAmount;
                wallet.CardNumberLast4Digits = plan.PaymentMethod.CardNumberLast4Digits;
                // A null date gives a null due date; otherwise the date is formatted with the web
                // API's date format.
                wallet.NextAutopayDueDate = plan.PaymentDate?.ToString(WebApiConstants.DateFormat);
                wallet.ProfileAddressId = plan.PaymentMethod.ProfileAddressId;
                wallet.ProfileCardId = plan.PaymentMethod.ProfileCardId;
                wallet.ProfileId = plan.PaymentMethod.ProfileId;
                wallet.ProfilePaymentAccountId = plan.PaymentMethod.ProfilePaymentAccountId;
                wallet.ProfileSiteId = plan.PaymentMethod.ProfileSiteId;
                wallet.ReceiptEmailAddress = plan.ConfirmationEmail;
                // Only the day of the month is sent, as text: a payment date on the 15th gives
                // "15".
                wallet.ScheduledExecutionDate = plan.PaymentDate?.Day.ToString();
                // Start and end dates are sent as empty strings, not null.
                wallet.StartDate = string.Empty;
                wallet.EndDate = string.Empty;
                // The frequency is lowercased, so "Monthly" would be sent as "monthly".
                wallet.ExecutionFrequency = plan.PaymentFrequency.ToLower();
            });
        }
    }
}
