/*
 * Holds a token result read from JSON: an access token, a status text and an error text.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class LETokenResponse
    {
        [JsonProperty("accessToken")]
        public string AccessToken { set; get; }
        [JsonProperty("status")]
        public string Status { set; get; }
        [JsonProperty("error")]
        public string Error { set; get; }
    }
}
