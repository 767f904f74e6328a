/*
 * Holds one payment record read from the server's JSON. Each serialized property is bound by
 * Json.NET to the key in its JsonProperty attribute and is stored in a private backing field. The
 * JsonIgnore members are never read from or written to the payload. The derived ones, effective
 * date and status, are computed from the stored values on each read, so they follow any later
 * change to PaymentDate or IsPaymentPending. AmtPastDue and DealerNumber stay at zero until code
 * sets them.
 */
using System;
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Sealed and mutable: every serialized property has a public setter, so Json.NET can fill it
    /// after calling the implicit parameterless constructor.
    /// </summary>
    public sealed class PaymentHistory
    {
        private string _bankName;
        private string _debitAccountNumber;
        private string _enteredBy;
        private decimal _feeAmount;
        private bool _isPaymentPending;
        private PaymentMethodType _paymentAccountType;
        private decimal _paymentAmount;
        /// <summary>
        /// These dates are non-nullable, so a key missing from the payload leaves
        /// DateTimeOffset.MinValue here rather than null, and an absent date reads the same as the
        /// minimum date.
        /// </summary>
        private DateTimeOffset _paymentDate;
        private DateTimeOffset _paymentEnteredDate;
        private long _paymentId;
        private DateTimeOffset _paymentProcessedDate;
        private string _paymentType;
        private DateTimeOffset _scheduledPaymentDate;
        private decimal _principalAmount;

        [JsonProperty("bankName")]
        public string BankName
        {
            get => _bankName;
            set => _bankName = value;
        }

        [JsonProperty("debitAccountNumber")]
        public string DebitAccountNumber
        {
            get => _debitAccountNumber;
            set => _debitAccountNumber = value;
        }

        [JsonProperty("enteredBy")]
        public string EnteredBy
        {
            get => _enteredBy;
            set => _enteredBy = value;
        }

        [JsonProperty("feeAmount")]
        public decimal FeeAmount
        {
            get => _feeAmount;
            set => _feeAmount = value;
        }

        /// <summary>
        /// Defaults to false when the key is absent, which PaymentStatus then reports as processed.
        /// </summary>
        [JsonProperty("isPaymentPending")]
        public bool IsPaymentPending
        {
            get => _isPaymentPending;
            set => _isPaymentPending = value;
        }

        /// <summary>
        /// With no StringEnumConverter on it, Json.NET writes this enum as its number when the
        /// object is serialized.
        /// </summary>
        [JsonProperty("paymentAccountType")]
        public PaymentMethodType PaymentAccountType
        {
            get => _paymentAccountType;
            set => _paymentAccountType = value;
        }

        [JsonProperty("paymentAmount")]
        public decimal PaymentAmount
        {
            get => _paymentAmount;
            set => _paymentAmount = value;
        }

        [JsonProperty("paymentDate")]
        public DateTimeOffset PaymentDate
        {
            get => _paymentDate;
            set => _paymentDate = value;
        }

        /// <summary>The date the payment takes effect: its payment date.</summary>
        [JsonIgnore]
        public DateTimeOffset PaymentEffectiveDate => PaymentDate;

        /// <summary>The payment's state as shown: pending until it is processed.</summary>
        [JsonIgnore]
        public string PaymentStatus => IsPaymentPending ? "pending" : "processed";

        [JsonProperty("paymentEnteredDate")]
        public DateTimeOffset PaymentEnteredDate
        {
            get => _paymentEnteredDate;
            set => _paymentEnteredDate = value;
        }

        [JsonProperty("paymentId")]
        public long PaymentId
        {
            get => _paymentId;
            set => _paymentId = value;
        }

        [JsonProperty("paymentProcessedDate")]
        public DateTimeOffset PaymentProcessedDate
        {
            get => _paymentProcessedDate;
            set => _paymentProcessedDate = value;
        }

        [JsonProperty("paymentType")]
        public string PaymentType
        {
            get => _paymentType;
            set => _paymentType = value;
        }

        [JsonProperty("scheduledPaymentDate")]
        public DateTimeOffset ScheduledPaymentDate
        {
            get => _scheduledPaymentDate;
            set => _scheduledPaymentDate = value;
        }

        /// <summary>
        /// Read on its own; nothing here checks it against PaymentAmount or FeeAmount.
        /// </summary>
        [JsonProperty("principalAmount")]
        public decimal PrincipalAmount
        {
            get => _principalAmount;
            set => _principalAmount = value;
        }

        [JsonIgnore]
        public bool IsExtranet { get; }

        /// <summary>
        /// The past-due amount and the dealer the payment was taken at (not sent by the server).
        /// </summary>
        [JsonIgnore]
        public decimal AmtPastDue { get; set; }

        [JsonIgnore]
        public long DealerNumber { get; set; }
    }
}
