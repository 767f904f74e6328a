using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Refund payment method request.
    /// </summary>
    public sealed class RefundPaymentMethodRequest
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
            // This has the same account, refund and amount keys as ProcessRefundRequest.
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
            // Defaults to 0 when unset.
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
        public string PaymentMethod
        {
            // A string here, while ProcessRefundRequest sends "paymentMethod" as a RefundType
            // enum.
            get;
            set;
        }

        /// <summary>
        /// Gets the SSO success URL.
        /// </summary>
        /// <value>
        /// The SSO success URL.
        /// </value>
        [JsonProperty("successURL")]
        public string SuccessUrl
        {
            // The success, error and timeout URLs are plain strings. Their keys end in uppercase
            // "URL".
            get;
            set;
        }

        /// <summary>
        /// Gets the SSO error URL.
        /// </summary>
        /// <value>
        /// The SSO error URL.
        /// </value>
        [JsonProperty("errorURL")]
        public string ErrorUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the SSO timeout URL.
        /// </summary>
        /// <value>
        /// The SSO timeout URL.
        /// </value>
        [JsonProperty("timeoutURL")]
        public string TimeoutUrl
        {
            get;
            set;
        }
    }
}
