/*
 * Maps the snake_case JSON keys of a token response onto C# properties; ExpiresIn is a long, so an
 * absent expires_in leaves 0.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Qualtrics
{
    public sealed class TokenResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken
        {
            get; set;
        }

        [JsonProperty("token_type")]
        public string TokenType
        {
            get; set;
        }

        [JsonProperty("expires_in")]
        public long ExpiresIn
        {
            get; set;
        }

        [JsonProperty("scope")]
        public string Scope
        {
            get; set;
        }
    }
}
