/*
 * Holds the fields shared by the MFA request types. Subclasses add their own, and serialization
 * writes the inherited properties alongside them.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Base for the enroll, resend and verify requests. Its three fields appear in all of them.
    /// </summary>
    public class MfaRequest
    {
        private string _emailAddress;
        private string _stateToken;
        private string _factorId;

        [JsonProperty("emailAddress")]
        public string EmailAddress
        {
            get => _emailAddress;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _emailAddress = value;
        }

        /// <summary>
        /// The subclass constructors set only EmailAddress and PassCode, never StateToken or
        /// FactorId, so callers must assign these two through the properties.
        /// </summary>
        [JsonProperty("stateToken")]
        public string StateToken
        {
            get => _stateToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _stateToken = value;
        }

        [JsonProperty("factorId")]
        public string FactorId
        {
            get => _factorId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _factorId = value;
        }
    }
}
