using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response.Authorization
{
    /// <summary>
    /// Class ClaimsTokenResponse.
    /// </summary>
    public class ClaimsTokenResponse
    {
        /// <summary>
        /// Sets the claims token.
        /// </summary>
        /// <value>The claims token.</value>
        [JsonProperty("claimsToken")]
        public string ClaimsToken { get; set; }
    }
}
