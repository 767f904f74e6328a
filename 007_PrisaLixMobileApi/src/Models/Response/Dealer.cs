using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Selling dealer's details.
    /// </summary>
    public sealed class Dealer
    {
        [JsonProperty("dealerAddress")]
        public string DealerAddress { set; private get; }
        [JsonProperty("dealerBAC")]
        public string DealerBac { set; private get; }
        [JsonProperty("dealerCity")]
        public string DealerCity { set; private get; }
        [JsonProperty("dealerName")]
        public string DealerName { set; private get; }
        /// <summary>
        /// A non-numeric or fractional value here fails deserialization, since the field is a long.
        /// </summary>
        [JsonProperty("dealerNumber")]
        public long DealerNumber { set; private get; }
        /// <summary>
        /// The area code and the local number arrive separately and must be joined for display or
        /// dialing.
        /// </summary>
        [JsonProperty("dealerPhoneAreaCode")]
        public string DealerPhoneAreaCode { set; private get; }
        [JsonProperty("dealerPhoneNumber")]
        public string DealerPhoneNumber { set; private get; }
        [JsonProperty("dealerState")]
        public string DealerState { set; private get; }
        [JsonProperty("dealerZip")]
        public string DealerZip { set; private get; }
    }
}
