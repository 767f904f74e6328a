/*
 * Reports one connectivity check: its name, whether it succeeded, and the response time as text.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class TestConnectionStatus
    {
        private string _name;
        private bool _success;
        private string _responseTime;

        [JsonProperty("name")]
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [JsonProperty("success")]
        public bool Success
        {
            get => _success;
            set => _success = value;
        }

        [JsonProperty("responseTime")]
        public string ResponseTime
        {
            // Kept as text; nothing here parses it into a number or a TimeSpan.
            get => _responseTime;
            set => _responseTime = value;
        }

        [JsonIgnore]
        public string OperationName => _name;

        /// <summary>
        /// Inverts Success, so a payload with no success key reads as down.
        /// </summary>
        [JsonIgnore]
        public bool WebApi_IsDown => !_success;
    }
}
