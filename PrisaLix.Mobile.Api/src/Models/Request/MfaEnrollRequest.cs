using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Not sealed, because MfaVerifyRequest builds on it. Fields added here reach both.
    /// </summary>
    public class MfaEnrollRequest : MfaRequest
    {
        private string _passCode;
        private string _conversationId;

        [JsonProperty("passCode")]
        public string PassCode
        {
            get => _passCode;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _passCode = value;
        }

        /// <summary>
        /// Uses the same "conversationID" key as LoginRequest.
        /// </summary>
        [JsonProperty("conversationID")]
        public string ConversationId
        {
            get => _conversationId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _conversationId = value;
        }

        public MfaEnrollRequest()
        {
        }

        /// <summary>
        /// Of the enrolment overload's values the request has a field only for the email address;
        /// the others are not sent.
        /// </summary>
        public MfaEnrollRequest(string email, string account, string phone, string carrier, string tryCount)
        {
            EmailAddress = email;
        }
    }
}
