/*
 * Sets paper-free delivery for one account by pairing its number with a flag. The flag is a
 * non-nullable bool, so a new instance whose flag is never set sends false rather than leaving the
 * key out.
 */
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
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        /// <summary>
        /// Maps to "paperless". The property name is not used as the key.
        /// </summary>
        [JsonProperty("paperless")]
        public bool IsPaperless
        {
            get => _isPaperless;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isPaperless = value;
        }
    }
}
