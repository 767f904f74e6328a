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
        public string AccessToken { get; set; }

        /// <summary>
        /// Sets the refresh token.
        /// </summary>
        /// <value>The refresh token.</value>
        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// Sets the identifier token.
        /// </summary>
        /// <value>The identifier token.</value>
        [JsonProperty("idToken")]
        public string IdToken { get; set; }

        /// <summary>
        /// Sets the expires in.
        /// </summary>
        /// <value>The expires in.</value>
        [JsonProperty("expiresIn")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Sets the type of the token.
        /// </summary>
        /// <value>The type of the token.</value>
        [JsonProperty("tokenType")]
        public string TokenType { get; set; }

        /// <summary>
        /// Sets the claims data.
        /// </summary>
        /// <value>The claims data.</value>
        [JsonProperty("claimsData")]
        public string ClaimsData { get; set; }

        /// <summary>
        /// When the token was received (Unix seconds); ExpiresIn counts from here.
        /// </summary>
        [JsonIgnore]
        public long TokenTime { get; set; }
    }
}
