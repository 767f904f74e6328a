/*
 * Builds the body for unlinking an account and sends the number under the accountNum key.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Exceptions;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class AccountUnlinkRequest
    {
        private string _accountNumber;

        [JsonProperty("accountNum")]
        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        /// <summary>
        /// Left empty so a serializer can create the object, and AccountNumber stays null until it
        /// is set.
        /// </summary>
        public AccountUnlinkRequest()
        {
        }

        /// <summary>
        /// Throws with the parameter name for null, empty or whitespace-only numbers. The public
        /// setter can still assign any value afterwards.
        /// </summary>
        public AccountUnlinkRequest(string accountNumber)
        {
            if (string.IsNullOrWhiteSpace(accountNumber))
            {
                throw new AccountUnlinkRequestException("accountNumber");
            }

            _accountNumber = accountNumber;
        }
    }
}
