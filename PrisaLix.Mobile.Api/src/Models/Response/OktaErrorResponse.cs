/*
 * Reads the errorCode and errorSummary fields of an error response into two strings.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class OktaErrorResponse
    {
        [JsonProperty("errorCode")]
        public string ErrorCode { set; get; }
        [JsonProperty("errorSummary")]
        public string ErrorSummary { set; get; }
    }
}
