/*
 * Holds the result of a redemption: a response code and message, an authorization number and the
 * new balances, points as an int and dollars as a decimal.
 */
using Newtonsoft.Json;
namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class ZalvaVexRedemptionResponse
    {
        [JsonProperty("respCode")]
        public string ResponseCode { set; get; }
        [JsonProperty("respMessage")]
        public string ResponseMessage { set; get; }
        [JsonProperty("redemptionAuthNumber")]
        public string RedemptionAuthNumber { set; get; }
        /// <summary>
        /// The property names differ from the JSON keys, which JsonProperty maps.
        /// </summary>
        [JsonProperty("newPointBalance")]
        public int PointsBalance { set; get; }
        [JsonProperty("newDollarBalance")]
        public decimal DollarBalance { set; get; }
    }
}
