/*
 * Base for Factor: the factor's type and status as enums and its id as text, each bound to its
 * JSON key.
 */
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public class FactorResponse
    {
        [JsonProperty("factorType")]
        public FactorType FactorType { set; get; }
        [JsonProperty("factorId")]
        public string FactorId { set; get; }
        [JsonProperty("factorStatus")]
        public FactorStatus FactorStatus { set; get; }
    }
}
