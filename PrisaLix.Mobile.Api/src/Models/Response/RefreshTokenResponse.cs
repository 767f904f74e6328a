/*
 * Extends the authorization token result with the error details a token refresh can return: a
 * code, a message, a nested Okta error object and a replacement claims token.
 */
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class RefreshTokenResponse : AuthorizeToken
    {
        private string _code;
        private string _message;
        private OktaErrorResponse _oktaErrorResponse;
        private string _newClaimsToken;

        [JsonProperty("code")]
        public string Code
        {
            get => _code;
            set => _code = value;
        }

        [JsonProperty("message")]
        public string Message
        {
            get => _message;
            set => _message = value;
        }

        [JsonProperty("oktaErrorResponse")]
        public OktaErrorResponse OktaErrorResponse
        {
            get => _oktaErrorResponse;
            set => _oktaErrorResponse = value;
        }
        
        /// <summary>
        /// Read from the key claimsToken, and null when the response carries no new one.
        /// </summary>
        [JsonProperty("claimsToken")]
        public string NewClaimsToken {
            get => _newClaimsToken;
            set => _newClaimsToken = value;
        }
    }
}
