/*
 * Newtonsoft.Json writes and reads these two strings under the keys extRef and email rather than
 * the property names.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Qualtrics
{
    public sealed class SurveyUser
    {
        [JsonProperty("extRef")]
        public string ExtRefID
        {
            get; set;
        }

        [JsonProperty("email")]
        public string EmailAddress
        {
            get; set;
        }
    }
}
