/*
 * Holds a token request's reply and judges from its token, status and error whether the request
 * failed.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class LPRequestData
    {
        private const string ACCESS_TOKEN_ERROR = "accessTokens = null";
        private const string NO_USERS_AVAILABLE = "NO_USERS_AVAILABLE";
        private string _accessToken;
        private string _status;
        private string _error;

        public string AccessToken { get => _accessToken; set => _accessToken = value; }

        public string Status { get => _status; set => _status = value; }

        public string Error { get => _error; set => _error = value; }

        /// <summary>
        /// Fails on any one of these: a null or empty token, the sentinel token text, the no-users
        /// status, or any non-empty error.
        /// </summary>
        public bool IsError => string.IsNullOrEmpty(_accessToken) || _accessToken == ACCESS_TOKEN_ERROR || _status == NO_USERS_AVAILABLE || !string.IsNullOrEmpty(_error);
    }
}
