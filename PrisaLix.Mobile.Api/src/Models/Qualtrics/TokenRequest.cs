/*
 * Token request body: the four snake_case properties have no attribute and serialize under their
 * own names, while PersonalNumber maps to personalNumber.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Qualtrics
{
    public sealed class TokenRequest
    {
        public string grant_type
        {
            get; set;
        }

        public string scope
        {
            get; set;
        }

        public string client_id
        {
            get; set;
        }

        public string client_secret
        {
            get; set;
        }

        [JsonProperty("personalNumber")]
        public string PersonalNumber
        {
            get; set;
        }
    }
}
