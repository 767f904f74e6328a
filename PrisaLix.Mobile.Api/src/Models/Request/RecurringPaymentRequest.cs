using System;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Utils;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    using PrisaLix.Mobile.Api.Interfaces;

    /// <summary>
    /// A request to start a recurring (autopay) payment.
    /// </summary>
    public sealed partial class RecurringPaymentRequest
    {
        /// <summary>
        /// Gets the recurring schedule id.
        /// </summary>
        /// <value>
        /// The recurring schedule id.
        /// </value>
        [JsonProperty("recurringScheduleId")]
        public string RecurringScheduleId
        {
            // Sent under "recurringScheduleId" and kept as a string.
            get;
            set;
        }

        /// <summary>
        /// Gets the type of the product.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        [JsonProperty("productType")]
        public string ProductType
        {
            // A string here, whereas PaymentRequest types "productType" as an enum. Callers must
            // supply the text form.
            get;
            set;
        }

        /// <summary>
        /// Gets the warehouse code.
        /// </summary>
        /// <value>
        /// The warehouse code.
        /// </value>
        [JsonProperty("warehouseCode")]
        public string WarehouseCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the customer information.
        /// </summary>
        /// <value>
        /// The customer information.
        /// </value>
        [JsonProperty("customerInfo")]
        public CustomerInfo CustomerInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the debit information.
        /// </summary>
        /// <value>
        /// The debit information.
        /// </value>
        [JsonProperty("debitInfo")]
        public DebitInfo DebitInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the recurring schedule information.
        /// </summary>
        /// <value>
        /// The recurring schedule information.
        /// </value>
        [JsonProperty("recurringScheduleInfo")]
        public RecurringScheduleInfo RecurringScheduleInfo
        {
            // Null unless assigned. It holds the schedule dates, frequency and amount.
            get;
            set;
        }

        /// <summary>
        /// Gets the custom information.
        /// </summary>
        /// <value>
        /// The custom information.
        /// </value>
        [JsonProperty("customInfo")]
        public CustomInfo CustomInfo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// RecurringScheduleInfo object.
    /// </summary>
    /// <summary>
    /// The flat fields of the recurring payment body, read from the parts above.
    /// </summary>
    public sealed partial class RecurringPaymentRequest
    {
        [JsonIgnore]
        public string accountNumber => CustomerInfo?.AccountNumber;
        [JsonIgnore]
        public string productType => ProductType;
        [JsonIgnore]
        public decimal? debitAmount => RecurringScheduleInfo?.AmountBase;
        [JsonIgnore]
        public string debitSource => DebitInfo?.DebitAccount;
        [JsonIgnore]
        public string recurringScheduleFrequency => RecurringScheduleInfo?.Frequency;
        [JsonIgnore]
        public int? recurringScheduleDayOfMonth => RecurringScheduleInfo?.FirstPaymentDate?.Day;
        [JsonIgnore]
        public DateTimeOffset? recurringScheduleStartDate => RecurringScheduleInfo?.FirstPaymentDate;
        [JsonIgnore]
        public DateTimeOffset? recurringScheduleEndDate => RecurringScheduleInfo?.LastPaymentDate;
        [JsonIgnore]
        public string recurringScheduleType => DebitInfo?.ReccuringScheduleType;
        [JsonIgnore]
        public bool recurringAutoPayFlag => RecurringScheduleInfo != null;
        [JsonIgnore]
        public PaymentType? recurringPaymentType => DebitInfo?.PaymentType;
    }

    public sealed class RecurringScheduleInfo
    {
        /// <summary>
        /// Gets the first payment date, if any.
        /// </summary>
        /// <value>
        /// The first payment date.
        /// </value>
        [JsonProperty("firstPaymentDate")]
        public DateTimeOffset? FirstPaymentDate
        {
            // Unlike PaymentInfo.ScheduledPaymentDate, this has no custom converter, so the
            // serializer's default date handling applies. Null means no date.
            get;
            set;
        }

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        /// <value>
        /// The frequency.
        /// </value>
        [JsonProperty("frequency")]
        public string Frequency
        {
            // A free-form string. No set of allowed frequencies is enforced here.
            get;
            set;
        }

        /// <summary>
        /// Gets the amount base.
        /// </summary>
        /// <value>
        /// The amount base.
        /// </value>
        [JsonProperty("amountBase")]
        public decimal? AmountBase
        {
            // Nullable, so an unset base is sent as null rather than 0.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="RecurringScheduleInfo"/> is paperless.
        /// </summary>
        /// <value>
        ///   <c>true</c> if paperless; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("paperless")]
        public bool Paperless
        {
            // A bool, so it is false unless the caller sets it.
            get;
            set;
        }

        /// <summary>
        /// Gets the last payment date.
        /// </summary>
        /// <value>
        /// The last payment date.
        /// </value>
        [JsonProperty("lastPaymentDate")]
        public DateTimeOffset? LastPaymentDate
        {
            // Nullable. Nothing here checks that it falls after FirstPaymentDate.
            get;
            set;
        }

        /// <summary>
        /// Gets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        [JsonProperty("emailAddress")]
        public string EmailAddress
        {
            // Set separately from PaymentRequest's top-level EmailAddress.
            get;
            set;
        }
    }
}
