/*
 * Wraps the refresh token to send when logging out, under the refreshToken key, with no check that
 * it is set.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class LogoutRequest
    {
        private string _refreshToken;

        [JsonProperty("refreshToken")]
        public string RefreshToken
        {
            get => _refreshToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _refreshToken = value;
        }
    }
}
