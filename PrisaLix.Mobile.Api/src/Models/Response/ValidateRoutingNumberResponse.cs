using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Class to hold the response from validating a routing number.
    /// </summary>
    public sealed class ValidateRoutingNumberResponse
    {
        /// <summary>
        /// Sets a value indicating the result of validation.
        /// </summary>
        /// <value><c>true</c> if the routing number is valid; otherwise, <c>false</c>.</value>
        [JsonProperty("valid")]
        public bool IsValid { get; set; }
    }
}
