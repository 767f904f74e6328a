/*
 * Sends the PaperlessRequest array under the JSON key paperlessAccts.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless
{
    public sealed class UpdatePaperlessRequest
    {
        [JsonProperty("paperlessAccts")]
        public PaperlessRequest[] PaperlessAccounts { get; set; }
    }
}
