/*
 * Holds what the autopay confirmation screen shows about a recurring payment plan, on top of the
 * base confirm-payment parameter. The constructor fixes the payment method, first date and
 * frequency, whose setters are private. The confirmation email, the request, the new-plan flag and
 * the vehicle and account display values have public setters and are filled in by the caller after
 * construction.
 */
using System;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// The plan's method, first date and frequency are fixed when it is made.
    /// </summary>
    public sealed class ConfirmationAutoPaymentParameter
        : BaseConfirmPaymentParameter
    {
        /// <summary>
        /// Null values, including a null date, are stored as given without any checks.
        /// </summary>
        public ConfirmationAutoPaymentParameter(Wallet paymentMethod, DateTimeOffset? paymentDate, string paymentFrequency)
        {
            PaymentMethod = paymentMethod;
            PaymentDate = paymentDate;
            PaymentFrequency = paymentFrequency;
        }

        private Wallet _paymentMethod;
        private DateTimeOffset? _paymentDate;
        private string _paymentFrequency;
        private string _confirmationEmail;
        /// <summary>
        /// RecurringPayment and IsNewAutoPay are write-only; nothing in this class reads them back.
        /// </summary>
        private RecurringPaymentRequest _recurringPayment;
        private bool _isNewAutoPay;
        private bool _hasRoutingError;

        public Wallet PaymentMethod
        {
            get => _paymentMethod;
            private set => _paymentMethod = value;
        }

        public DateTimeOffset? PaymentDate
        {
            get => _paymentDate;
            private set => _paymentDate = value;
        }

        public string PaymentFrequency
        {
            get => _paymentFrequency;
            private set => _paymentFrequency = value;
        }

        public string ConfirmationEmail
        {
            get => _confirmationEmail;
            set => _confirmationEmail = value;
        }

        public RecurringPaymentRequest RecurringPayment
        { get => _recurringPayment; set => _recurringPayment = value; }

        public bool IsNewAutoPay
        { get => _isNewAutoPay; set => _isNewAutoPay = value; }

        public BrandLogoType BrandType { get; set; }

        public string MonthlyPaymentText { get; set; }

        public string MakeAndYear { get; set; }

        /// <summary>
        /// The vehicle's picture.
        /// </summary>
        public string ImageUrl { get; set; }

        public AccountState AccountState { get; set; }

        public bool IsPastDue { get; set; }

        public bool IsChargeOff { get; set; }

        /// <summary>
        /// DueDate, StartDate and EndDate are nullable, so each stays null until the caller assigns
        /// it.
        /// </summary>
        public DateTimeOffset? DueDate { get; set; }

        public DateTimeOffset? StartDate { get; set; }

        public DateTimeOffset? EndDate { get; set; }

        /// <summary>
        /// Holds only what the caller assigns, defaulting to zero; it is not read from the payment
        /// method or the request.
        /// </summary>
        public long AccountNumber { get; set; }

        public decimal? PaymentAmount { get; set; }

        public bool ShowFinalPaymentNotice { get; set; }

        /// <summary>
        /// Nullable, so an unset value (null) stays distinguishable from an explicit false.
        /// </summary>
        public bool? ShowContinueToHomeButton { get; set; }

        public bool HasRoutingError
        {
            get => _hasRoutingError;
            private set => _hasRoutingError = value;
        }
    }
}
