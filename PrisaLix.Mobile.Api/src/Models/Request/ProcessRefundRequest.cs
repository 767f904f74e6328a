using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// ProcessRefundRequest.
    /// </summary>
    public sealed class ProcessRefundRequest
    {
        /// <summary>
        /// Gets the account number.
        /// </summary>
        /// <value>
        /// The account number.
        /// </value>
        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            // The account number stays a string, so leading zeros are kept.
            get;
            set;
        }

        /// <summary>
        /// Gets the refund number.
        /// </summary>
        /// <value>
        /// The refund number.
        /// </value>
        [JsonProperty("refundNumber")]
        public string RefundNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the refund amount.
        /// </summary>
        /// <value>
        /// The refund amount.
        /// </value>
        [JsonProperty("refundAmount")]
        public decimal RefundAmount
        {
            // A decimal, so an unset refund is sent as 0. No sign or range check is made here.
            get;
            set;
        }

        /// <summary>
        /// Gets the type of the payment method.
        /// </summary>
        /// <value>
        /// The type of the payment method.
        /// </value>
        [JsonProperty("paymentMethod")]
        public RefundType PaymentMethod
        {
            // Typed as the RefundType enum, while RefundPaymentMethodRequest sends the same
            // "paymentMethod" key as a string.
            get;
            set;
        }

        /// <summary>
        /// Gets the sso session key.
        /// </summary>
        /// <value>
        /// The sso session key.
        /// </value>
        [JsonProperty("ssoSessionKey")]
        public string SsoSessionKey
        {
            // The SSO fields are plain strings and are passed through as the caller sets them.
            get;
            set;
        }

        /// <summary>
        /// Gets the SSO status.
        /// </summary>
        /// <value>
        /// The SSO status.
        /// </value>
        [JsonProperty("ssoSessionStatus")]
        public string SsoSessionStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the SSO status reason.
        /// </summary>
        /// <value>
        /// The SSO status reason.
        /// </value>
        [JsonProperty("ssoSessionStatusReason")]
        public string SsoSessionStatusReason
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the token id.
        /// </summary>
        /// <value>
        /// The token id.
        /// </value>
        [JsonProperty("tokenId")]
        public string TokenId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the masked account number.
        /// </summary>
        /// <value>
        /// The masked account number.
        /// </value>
        [JsonProperty("maskedAccountNumber")]
        public string MaskedAccountNumber
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets the single use indicator.
        /// </summary>
        /// <value>
        /// The single use indicator.
        /// </value>
        [JsonProperty("singleUseIndicator")]
        public string SingleUseIndicator
        {
            // A string, not a bool, so its exact text is whatever the caller supplies.
            get;
            set;
        }

        /// <summary>
        /// Gets the card expiration date.
        /// </summary>
        /// <value>
        /// The card expiration date.
        /// </value>
        [JsonProperty("cardExpirationDate")]
        public string CardExpirationDate
        {
            // No date converter is used, so the expiration format is the caller's string as given.
            get;
            set;
        }

        /// <summary>
        /// Gets the account sub type.
        /// </summary>
        /// <value>
        /// The account sub type.
        /// </value>
        [JsonProperty("accountSubType")]
        public string AccountSubType
        {
            get;
            set;
        }
    }
}
