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
            get => _deviceToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _deviceToken = value;
        }

        public MfaVerifyRequest()
        {
        }

        /// <summary>
        /// The code goes out as the passcode and the email as the email address; the request has no
        /// field for the date of birth, account or remember-device flag, so they are not sent.
        /// </summary>
        public MfaVerifyRequest(string dob, string mfaCode, string email, string account, bool rememberDevice)
        {
            PassCode = mfaCode;
            EmailAddress = email;
        }
    }
}
