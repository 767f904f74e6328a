using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Flags and product category read from the account record; each property is written by
    /// Newtonsoft.Json and readable only inside this class.
    /// </summary>
    public sealed class AccountIndicators
    {
        [JsonProperty("productTypeFrequency")]
        public string ProductTypeFrequency { set; private get; }
        [JsonProperty("stopAllCorrespondence")]
        public bool StopAllCorrespondence { set; private get; }
        [JsonProperty("nonDirectSaleState")]
        public bool NonDirectSaleState { set; private get; }
        [JsonProperty("qrdIndicator")]
        public bool QrdIndicator { set; private get; }
        [JsonProperty("productCategory")]
        public ProductCategory ProductCategory { set; private get; }
    }
}
