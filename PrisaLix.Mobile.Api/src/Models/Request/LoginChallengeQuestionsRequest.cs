/*
 * Carries the client id together with the caller's answers to security questions for a login
 * challenge. Both properties are plain wrappers; nothing checks the list for null, emptiness or
 * duplicates, and it is sent as given.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public class LoginChallengeQuestionsRequest
    {
        private string _clientID;
        private List<SecurityQA> _securityQAs;

        /// <summary>
        /// Uses the underscored "client_ID" key, the same as LoginRequest.
        /// </summary>
        [JsonProperty("client_ID")]
        public string ClientID
        {
            get => _clientID;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _clientID = value;
        }

        [JsonProperty("securityQAs")]
        public List<SecurityQA> SecurityQAs
        {
            get => _securityQAs;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _securityQAs = value;
        }
    }
}
