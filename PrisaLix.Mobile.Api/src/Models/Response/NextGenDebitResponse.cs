/*
 * Carries an HMAC text and a numeric timestamp read from a JSON response.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class NextGenDebitResponse
    {
        [JsonProperty("hmac")]
        public string HMAC { set; get; }
        [JsonProperty("timestamp")]
        public long Timestamp { set; get; }
    }
}
