/*
 * Body for redeeming an offer against a vehicle: member number, VIN, amount, account number and
 * offer id. Every property is a plain wrapper with no constructor or checks, so blank strings pass
 * through unchanged.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class ZalvaVexRedemptionRequest
    {
        private string _memberNumber;
        /// <summary>
        /// Sent as given; nothing checks its length or characters.
        /// </summary>
        private string _vin;
        /// <summary>
        /// A decimal keeps base-ten amounts exact, and an unset amount is sent as 0.
        /// </summary>
        private decimal _redemptionAmount;
        private string _accountNumber;
        private string _offerId;

        [JsonProperty("memberNumber")]
        public string MemberNumber
        {
            get => _memberNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _memberNumber = value;
        }

        [JsonProperty("vin")]
        public string Vin
        {
            get => _vin;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _vin = value;
        }

        /// <summary>
        /// The JSON key states the unit. The amount is in dollars as a decimal, for example 25.50,
        /// not cents.
        /// </summary>
        [JsonProperty("redemptionAmountInDollars")]
        public decimal RedemptionAmount
        {
            get => _redemptionAmount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _redemptionAmount = value;
        }

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            get => _accountNumber;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        /// <summary>
        /// The offer id is a string and is not checked against MemberNumber or Vin.
        /// </summary>
        [JsonProperty("offerId")]
        public string OfferId
        {
            get => _offerId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _offerId = value;
        }
    }
}
