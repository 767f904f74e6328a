using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// A mostly duplicate <see cref="MfaEnrollRequest"/> request used for MFA verificaiton.
    /// </summary>
    public sealed class MfaVerifyRequest : MfaEnrollRequest
    {
        /// <summary>
        /// The only field added on top of MfaEnrollRequest.
        /// </summary>
        private string _deviceToken;

        [JsonProperty("deviceToken")]
        public string DeviceToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _deviceToken = value;
        }
    }
}
