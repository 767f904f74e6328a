using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Refresh Token Request.
    /// </summary>
    public sealed class RefreshTokenRequest
    {
        /// <summary>
        /// Gets the refresh token.
        /// </summary>
        /// <value>
        /// The refresh token.
        /// </value>
        [JsonProperty("refreshToken")]
        public string RefreshToken
        {
            // Sent under "refreshToken".
            get;
            set;
        }

        /// <summary>
        /// Gets the client identifier.
        /// </summary>
        /// <value>
        /// The client identifier.
        /// </value>
        [JsonProperty("client_ID")]
        public string ClientID
        {
            // The key "client_ID" mixes an underscore and capitals. It must match the receiver
            // exactly.
            get;
            set;
        }

        /// <summary>
        /// Gets the token type.
        /// </summary>
        /// <value>
        /// The token type.
        /// </value>
        [JsonProperty("tokenType")]
        public string TokenType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the expires in.
        /// </summary>
        /// <value>
        /// The expires in.
        /// </value>
        [JsonProperty("expiresIn")]
        public int ExpiresIn
        {
            // An int, so it is 0 when unset. The unit is not stated here.
            get;
            set;
        }

        /// <summary>
        /// Gets the id token.
        /// </summary>
        /// <value>
        /// The id token.
        /// </value>
        [JsonProperty("idToken")]
        public string IdToken
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the claims data.
        /// </summary>
        /// <value>
        /// The claims data.
        /// </value>
        [JsonProperty("claimsData")]
        public string ClaimsData
        {
            // Claims are carried as one string, not as a parsed object.
            get;
            set;
        }
    }
}
