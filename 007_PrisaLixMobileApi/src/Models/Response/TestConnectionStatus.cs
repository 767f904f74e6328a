using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Result of one connection check against a named service.
    /// </summary>
    public sealed class TestConnectionStatus
    {
        private string _name;
        private bool _success;
        private string _responseTime;

        [JsonProperty("name")]
        public string Name
        {
            set => _name = value;
        }

        [JsonProperty("success")]
        public bool Success
        {
            set => _success = value;
        }

        /// <summary>
        /// Held as text as received, not parsed into a number or a TimeSpan.
        /// </summary>
        [JsonProperty("responseTime")]
        public string ResponseTime
        {
            set => _responseTime = value;
        }
    }
}
