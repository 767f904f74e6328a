/*
 * Sends an account number and an SSN4 value to link an account.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class LinkAccount
    {
        /// <summary>
        /// Stored as a long, unlike the string number that AccountUnlinkRequest sends under the
        /// same accountNum key. An unset value sends 0.
        /// </summary>
        private long _accountNumber;
        private string _ssn4;

        [JsonProperty("accountNum")]
        public long AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        [JsonProperty("ssN4")]
        public string SSN4
        {
            get => _ssn4;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _ssn4 = value;
        }
    }
}
