using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    public sealed class ZalvaVexRedemptionRequest
    {
        private string _memberNumber;
        private string _vin;
        private decimal _redemptionAmount;
        private string _accountNumber;
        private string _offerId;

        [JsonProperty("memberNumber")]
        public string MemberNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _memberNumber = value;
        }

        [JsonProperty("vin")]
        public string Vin
        {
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _redemptionAmount = value;
        }

        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accountNumber = value;
        }

        [JsonProperty("offerId")]
        public string OfferId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _offerId = value;
        }
    }
}
