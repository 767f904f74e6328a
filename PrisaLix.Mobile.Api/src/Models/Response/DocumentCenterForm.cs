/*
 * Pairs a form's display title with its URL, both read as JSON strings.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class DocumentCenterForm
    {
        [JsonProperty("formTitle")]
        public string FormTitle { set; get; }
        [JsonProperty("formUrl")]
        public string FormUrl { set; get; }
    }
}
