/*
 * Holds account flags read from JSON by Newtonsoft.Json: a product-type frequency kept as raw
 * text, three booleans and a ProductCategory enum, each mapped from its camelCase key by
 * JsonProperty.
 */
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class AccountIndicators
    {
        [JsonProperty("productTypeFrequency")]
        public string ProductTypeFrequency { set; get; }
        [JsonProperty("stopAllCorrespondence")]
        public bool StopAllCorrespondence { set; get; }
        [JsonProperty("nonDirectSaleState")]
        public bool NonDirectSaleState { set; get; }
        [JsonProperty("qrdIndicator")]
        public bool QrdIndicator { set; get; }
        [JsonProperty("productCategory")]
        public ProductCategory ProductCategory { set; get; }
    }
}
