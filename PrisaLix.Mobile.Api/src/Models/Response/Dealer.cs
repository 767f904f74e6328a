/*
 * Describes a dealer read from JSON: name, identifiers, address parts and a phone split into area
 * code and number, with DealerNumber the only numeric field.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class Dealer
    {
        [JsonProperty("dealerAddress")]
        public string DealerAddress { set; get; }
        [JsonProperty("dealerBAC")]
        public string DealerBac { set; get; }
        [JsonProperty("dealerCity")]
        public string DealerCity { set; get; }
        [JsonProperty("dealerName")]
        public string DealerName { set; get; }
        /// <summary>
        /// A long, so the JSON value must be numeric, or deserialization fails.
        /// </summary>
        [JsonProperty("dealerNumber")]
        public long DealerNumber { set; get; }
        /// <summary>
        /// Area code and number arrive separately, so a full phone number needs both joined.
        /// </summary>
        [JsonProperty("dealerPhoneAreaCode")]
        public string DealerPhoneAreaCode { set; get; }
        [JsonProperty("dealerPhoneNumber")]
        public string DealerPhoneNumber { set; get; }
        [JsonProperty("dealerState")]
        public string DealerState { set; get; }
        [JsonProperty("dealerZip")]
        public string DealerZip { set; get; }
    }
}
