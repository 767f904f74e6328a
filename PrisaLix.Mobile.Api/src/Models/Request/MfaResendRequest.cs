/*
 * Adds an enrolment-status flag to the MfaRequest base fields. When unset it is false and goes out
 * as false.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class MfaResendRequest : MfaRequest
    {
        private bool _isUserEnrollStatus;

        [JsonProperty("isUserEnrollStatus")]
        public bool IsUserEnrollStatus
        {
            get => _isUserEnrollStatus;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isUserEnrollStatus = value;
        }
    }
}
