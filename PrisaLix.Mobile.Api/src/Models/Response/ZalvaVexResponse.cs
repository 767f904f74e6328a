/*
 * Describes a rewards redemption offer read from JSON: eligibility, the smallest and largest
 * redeemable amounts, balances and redemption caps in dollars and points, an offer id, a member
 * number and a response code and message. Most amounts are decimals, but the two offer totals stay
 * strings.
 */
using PrisaLix.Mobile.Api.Utils;
using Newtonsoft.Json;
namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class ZalvaVexResponse
    {
        [JsonProperty("incrementAmount")]
        public decimal IncrementAmount { set; get; }
        /// <summary>
        /// IsEligible is read through YesNoJsonBooleanConverter rather than Newtonsoft's default
        /// bool handling.
        /// </summary>
        [JsonProperty("gmfRedeemableEligible")]
        [JsonConverter(typeof(YesNoJsonBooleanConverter))]
        public bool IsEligible { set; get; }
        [JsonProperty("gmfRedeemableDollars")]
        public decimal MaximumRedeemableDollarAmount { set; get; }
        /// <summary>
        /// Points are decimal here, whereas ZalvaVexRedemptionResponse keeps its point balance as
        /// an int.
        /// </summary>
        [JsonProperty("gmfRedeemablePoints")]
        public decimal MaximumRedeemablePointsAmount { set; get; }
        [JsonProperty("memberNumber")]
        public string MemberNumber { set; get; }
        [JsonProperty("gmfMinRedeemableDollarAmount")]
        public decimal MinimumRedeemableDollarAmount { set; get; }
        [JsonProperty("offerId")]
        public string OfferId { set; get; }
        /// <summary>
        /// Both offer totals are strings, so they must be parsed before any arithmetic with the
        /// decimal amounts.
        /// </summary>
        [JsonProperty("offerTotalRedemptionAmountInDollars")]
        public string OfferTotalRedemptionAmountInDollars { set; get; }
        [JsonProperty("offerTotalRedemptionAmountInPoints")]
        public string OfferTotalRedemptionAmountInPoints { set; get; }
        [JsonProperty("redeemablePointBalanceInDollars")]
        public decimal RedeemablePointBalanceInDollars { set; get; }
        [JsonProperty("redeemablePointBalanceInPoints")]
        public decimal RedeemablePointBalanceInPoints { set; get; }
        [JsonProperty("redemptionCapAvailableInDollars")]
        public decimal RedemptionCapAvailableInDollars { set; get; }
        [JsonProperty("redemptionCapAvailableInPoints")]
        public decimal RedemptionCapAvailableInPoints { set; get; }
        /// <summary>
        /// Same keys and property names as in ZalvaVexRedemptionResponse.
        /// </summary>
        [JsonProperty("respCode")]
        public string ResponseCode { set; get; }
        [JsonProperty("respMessage")]
        public string ResponseMessage { set; get; }
        [JsonProperty("totalPointBalanceInDollars")]
        public decimal TotalPointBalanceInDollars { set; get; }
        [JsonProperty("totalPointBalanceInPoints")]
        public decimal TotalPointBalanceInPoints { set; get; }
    }
}
