/*
 * Describes a recurring payment plan returned by the server. Every payload value is held as
 * nullable, so keys absent from the JSON stay null instead of taking a default. Beyond the bound
 * fields it carries the loan number and a cancelled flag. It also offers two read-only views
 * computed on each read: the frequency parsed into an enum, and the debit account packaged as a
 * Wallet.
 */
using System;
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class RecurringPayment
    {
        private DateTimeOffset? _scheduledPaymentDate;
        private decimal? _amountBase;
        private string _debitAccount;
        private string _scheduleId;
        private DateTimeOffset? _createDate;
        private DateTimeOffset? _endDate;
        private string _frequency;
        private string _paymentNotificationType;
        private string _debitRouting;
        /// <summary>
        /// Nullable, so a missing bankAccountType stays null, and the Wallet view passes that null
        /// on as its AccountType.
        /// </summary>
        private PaymentMethodType? _bankAccountType;
        private DateTimeOffset?[] _paymentDates;
        private DateTimeOffset? _startDate;
        private string _emailAddress;

        /// <summary>
        /// Bound from the key nextScheduledPaymentDate, not from a key matching the property name.
        /// </summary>
        [JsonProperty("nextScheduledPaymentDate")]
        public DateTimeOffset? ScheduledPaymentDate
        {
            get => _scheduledPaymentDate;
            set => _scheduledPaymentDate = value;
        }

        [JsonProperty("amountBase")]
        public decimal? AmountBase
        {
            get => _amountBase;
            set => _amountBase = value;
        }

        [JsonProperty("debitAccount")]
        public string DebitAccount
        {
            get => _debitAccount;
            set => _debitAccount = value;
        }

        [JsonProperty("scheduleId")]
        public string ScheduleId
        {
            get => _scheduleId;
            set => _scheduleId = value;
        }

        [JsonProperty("createDate")]
        public DateTimeOffset? CreateDate
        {
            get => _createDate;
            set => _createDate = value;
        }

        [JsonProperty("endDate")]
        public DateTimeOffset? EndDate
        {
            get => _endDate;
            set => _endDate = value;
        }

        [JsonProperty("frequency")]
        public string Frequency
        {
            get => _frequency;
            set => _frequency = value;
        }

        /// <summary>
        /// The key must stay spelled exactly as written here for the value to bind.
        /// </summary>
        [JsonProperty("paymentNotificiationType")]
        public string PaymentNotificationType
        {
            get => _paymentNotificationType;
            set => _paymentNotificationType = value;
        }

        [JsonProperty("debitRouting")]
        public string DebitRouting
        {
            get => _debitRouting;
            set => _debitRouting = value;
        }

        [JsonProperty("bankAccountType")]
        public PaymentMethodType? BankAccountType
        {
            get => _bankAccountType;
            set => _bankAccountType = value;
        }

        /// <summary>
        /// Any entry may be null, and the whole array is null when the key is absent.
        /// </summary>
        [JsonProperty("paymentDates")]
        public DateTimeOffset?[] PaymentDates
        {
            get => _paymentDates;
            set => _paymentDates = value;
        }

        [JsonProperty("startDate")]
        public DateTimeOffset? StartDate
        {
            get => _startDate;
            set => _startDate = value;
        }

        [JsonProperty("emailAddress")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => _emailAddress = value;
        }

        /// <summary>
        /// The loan the plan pays.
        /// </summary>
        public long AccountNumber { get; set; }

        /// <summary>
        /// Neither this nor AccountNumber has a JsonProperty or JsonIgnore attribute, so Json.NET
        /// reads and writes both under their own property names.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// The system the plan pays through.
        /// </summary>
        [JsonIgnore]
        public PaymentSystemType PaymentSystemType { get; set; }

        /// <summary>
        /// Parses Frequency ignoring case, and a null or unmatched string gives Unknown.
        /// Enum.TryParse also accepts a numeric string, so "3" yields the value 3 even when no
        /// member defines it.
        /// </summary>
        [JsonIgnore]
        public PaymentFrequencyType PaymentFrequency =>
            Enum.TryParse(Frequency, true, out PaymentFrequencyType frequency) ? frequency : PaymentFrequencyType.Unknown;

        /// <summary>
        /// The bank account the plan debits, as a wallet.
        /// </summary>
        [JsonIgnore]
        public Wallet Wallet => new Wallet { DebitAccount = DebitAccount, DebitRouting = DebitRouting, AccountType = BankAccountType };
    }
}
