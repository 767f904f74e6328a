using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public class LoginRequest
    {
        private string _emailAddress;
        private string _password;
        private string _deviceToken;
        private string _browserId;
        private string _clientId;
        private string _conversationId;

        /// <summary>
        /// The key is all lowercase "emailaddress", unlike "emailAddress" in MfaRequest and
        /// NextGenDebitRequest.
        /// </summary>
        [JsonProperty("emailaddress")]
        public string EmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _emailAddress = value;
        }

        [JsonProperty("password")]
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _password = value;
        }

        [JsonProperty("deviceToken")]
        public string DeviceToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _deviceToken = value;
        }

        /// <summary>
        /// The key casing differs between fields: "browserID", "client_ID" and "conversationID".
        /// Each must match the server exactly.
        /// </summary>
        [JsonProperty("browserID")]
        public string BrowserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _browserId = value;
        }

        [JsonProperty("client_ID")]
        public string ClientID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _clientId = value;
        }

        [JsonProperty("conversationID")]
        public string ConversationId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _conversationId = value;
        }
    }
}
