/*
 * Error code and message read from JSON, where the message arrives under the key "msg".
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Services
{
    public sealed class Error
    {
        private int code;

        private string message;

        [JsonProperty("code")]
        public int Code { get => code; set => code = value; }

        [JsonProperty("msg")]
        public string Message { get => message; set => message = value; }
    }
}
