using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response.Authorization
{
    /// <summary>
    /// Class AuthorizeToken.
    /// </summary>
    public class AuthorizeToken
    {
        /// <summary>
        /// Sets the access token.
        /// </summary>
        /// <value>The access token.</value>
        [JsonProperty("accessToken")]
        public string AccessToken { private get; set; }

        /// <summary>
        /// Sets the refresh token.
        /// </summary>
        /// <value>The refresh token.</value>
        [JsonProperty("refreshToken")]
        public string RefreshToken { private get; set; }

        /// <summary>
        /// Sets the identifier token.
        /// </summary>
        /// <value>The identifier token.</value>
        [JsonProperty("idToken")]
        public string IdToken { private get; set; }

        /// <summary>
        /// Sets the expires in.
        /// </summary>
        /// <value>The expires in.</value>
        [JsonProperty("expiresIn")]
        public int ExpiresIn { private get; set; }

        /// <summary>
        /// Sets the type of the token.
        /// </summary>
        /// <value>The type of the token.</value>
        [JsonProperty("tokenType")]
        public string TokenType { private get; set; }

        /// <summary>
        /// Sets the claims data.
        /// </summary>
        /// <value>The claims data.</value>
        [JsonProperty("claimsData")]
        public string ClaimsData { private get; set; }
    }
}
