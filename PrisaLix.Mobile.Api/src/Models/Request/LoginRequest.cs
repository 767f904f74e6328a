/*
 * Holds the sign-in body: credentials, a device token and three identifiers whose JSON keys use
 * differing case styles. The three-argument constructor sets only the email, password and device
 * token, so BrowserID, ClientID and ConversationId stay null unless assigned through their
 * properties before sending. No value is checked or altered here.
 */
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
            get => _emailAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _emailAddress = value;
        }

        /// <summary>
        /// Stored and serialized exactly as given; this type does no hashing, trimming or other
        /// change.
        /// </summary>
        [JsonProperty("password")]
        public string Password
        {
            get => _password;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _password = value;
        }

        [JsonProperty("deviceToken")]
        public string DeviceToken
        {
            get => _deviceToken;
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
            get => _browserId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _browserId = value;
        }

        [JsonProperty("client_ID")]
        public string ClientID
        {
            get => _clientId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _clientId = value;
        }

        /// <summary>
        /// Not set by either constructor, so it is only sent when assigned directly.
        /// </summary>
        [JsonProperty("conversationID")]
        public string ConversationId
        {
            get => _conversationId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _conversationId = value;
        }

        /// <summary>
        /// Leaves all six fields null.
        /// </summary>
        public LoginRequest()
        {
        }

        /// <summary>
        /// Arguments are stored unchecked, so null or blank values pass through to the JSON.
        /// </summary>
        public LoginRequest(string emailAddress, string password, string deviceToken)
        {
            _emailAddress = emailAddress;
            _password = password;
            _deviceToken = deviceToken;
        }
    }
}
