/*
 * Carries a single email value under the email key, with no format or blank check.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class EmailChangeRequest
    {
        private string _email;

        [JsonProperty("email")]
        public string Email
        {
            get => _email;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _email = value;
        }
    }
}
