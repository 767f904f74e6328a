using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class Paperless
    {
        private string _accountNumber;
        private bool _isPaperless;

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        /// <summary>
        /// Maps to "paperless". The property name is not used as the key.
        /// </summary>
        [JsonProperty("paperless")]
        public bool IsPaperless
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isPaperless = value;
        }
    }
}
