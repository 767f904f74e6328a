using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless
{
    /// <summary>
    /// Class PaperlessResponseData.
    /// </summary>
    public sealed class PaperlessResponseData
    {
        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <value>The status.</value>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Sets the application error code.
        /// </summary>
        /// <value>The application error code.</value>
        [JsonProperty("appErrorCode")]
        public string AppErrorCode { get; set; }

        /// <summary>
        /// Sets the account number string.
        /// </summary>
        /// <value>The account number string.</value>
        [JsonProperty("accountNumber")]
        public string AccountNumberString { get; set; }

        /// <summary>
        /// Sets the message.
        /// </summary>
        /// <value>The message.</value>
        [JsonProperty("message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Class PaperlessUpdateResponse.
    /// </summary>
    public sealed class PaperlessUpdateResponse
    {
        /// <summary>
        /// Sets the results.
        /// </summary>
        /// <value>The results.</value>
        [JsonProperty("results")]
        public PaperlessResponseData[] Results { get; set; }

        /// <summary>
        /// The outcome of the whole update (e.g. "Success").
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
