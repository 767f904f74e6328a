using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless
{
    /// <summary>
    /// A request to change paperless setting.
    /// </summary>
    public sealed class PaperlessRequest
    {
        /// <summary>
        /// Gets the accountNumber.
        /// </summary>
        /// <returns>The accountNumber.</returns>
        [JsonProperty("accountNumber")]
        public string AccountNumberString { get; set; }

        /// <summary>
        /// Gets the go paperless flag.
        /// </summary>
        /// <returns>The go paperless flag.</returns>
        [JsonProperty("paperless")]
        public bool GoPaperless { get; set; }
    }
}
