/*
 * Reply carrying one flag, mapped from the JSON field isDealer.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class IsDealerResponse
    {
        [JsonProperty("isDealer")]
        public bool IsDealer { get; set; }
    }
}
