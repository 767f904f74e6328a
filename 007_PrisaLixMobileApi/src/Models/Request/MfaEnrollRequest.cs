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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _passCode = value;
        }

        /// <summary>
        /// Uses the same "conversationID" key as LoginRequest.
        /// </summary>
        [JsonProperty("conversationID")]
        public string ConversationId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _conversationId = value;
        }
    }
}
