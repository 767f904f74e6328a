using System;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Utils;

namespace PrisaLix.Mobile.Api.Models.Request
{
    using PrisaLix.Mobile.Api.Interfaces;
    using Newtonsoft.Json;

    /// <summary>
    /// Request object for a payment.
    /// </summary>
    public sealed class PaymentRequest
    {
        /// <summary>
        /// Gets the type of the account.
        /// </summary>
        /// <value>
        /// The type of the account.
        /// </value>
        [JsonProperty("accountType")]
        public AccountType AccountType
        {
            // No converter attribute here, so serializer settings decide whether the enum goes out
            // as a number or a name. If unset, it holds the enum's zero value.
            get;
            set;
        }

        /// <summary>
        /// Gets the product type.
        /// </summary>
        /// <value>
        /// The product type.
        /// </value>
        [JsonProperty("productType")]
        public ProductType ProductType
        {
            // This type sends "productType" as an enum, while RecurringPaymentRequest sends the
            // same key as a string.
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
        /// Gets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        [JsonProperty("emailAddress")]
        public string EmailAddress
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
            // The nested objects stay null unless the caller assigns them. Nothing here creates
            // them.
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
        /// Gets the payment information.
        /// </summary>
        /// <value>
        /// The payment information.
        /// </value>
        [JsonProperty("paymentInfo")]
        public PaymentInfo PaymentInfo
        {
            // Holds the amounts and the optional scheduled date for this payment.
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
    /// PaymentInfo object.
    /// </summary>
    public sealed class PaymentInfo
    {
        /// <summary>
        /// Gets the scheduled payment date, if any.
        /// </summary>
        /// <value>
        /// The scheduled payment date.
        /// </value>
        [JsonConverter(typeof(PaymentDatetimeConverter))]
        [JsonProperty("scheduledPaymentDate")]
        public DateTimeOffset? ScheduledPaymentDate
        {
            // PaymentDatetimeConverter controls how this date is written, not the serializer's
            // default date handling. Null means no scheduled date was given.
            get;
            set;
        }

        /// <summary>
        /// Gets the payment amount.
        /// </summary>
        /// <value>
        /// The payment amount.
        /// </value>
        [JsonProperty("paymentAmount")]
        public decimal PaymentAmount
        {
            // A decimal, so an unset amount is sent as 0, not left out.
            get;
            set;
        }

        /// <summary>
        /// Gets the principal amount.
        /// </summary>
        /// <value>
        /// The principal amount.
        /// </value>
        [JsonProperty("principalAmount")]
        public decimal PrincipalAmount
        {
            // Also defaults to 0 when unset. No rule here ties it to PaymentAmount.
            get;
            set;
        }

        /// <summary>
        /// Gets the minimum future payment amount.
        /// </summary>
        /// <value>
        /// The minimum future payment amount.
        /// </value>
        [JsonProperty("minFuturePaymentAmount")]
        public decimal MinimumFuturePaymentAmount
        {
            // Defaults to 0 when unset. The JSON key is "minFuturePaymentAmount", which is shorter
            // than the property name.
            get;
            set;
        }
    }
}
