using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Services
{
    /// <summary>
    /// Error body that is only filled in by Json.NET; the setters give nothing back to read.
    /// </summary>
    public class ApiResponseError
    {

        private int? appErrorCode;

        private string appErrorMessage;

        [JsonProperty("appErrorCode")]
        public int? AppErrorCode { get => appErrorCode; set => appErrorCode = value; }

        [JsonProperty("appErrorMessage")]
        public string AppErrorMessage { get => appErrorMessage; set => appErrorMessage = value; }

        /// <summary>
        /// What the analytics report with an API error: the message shown, and whether the
        /// request carried a session id header matching its token.
        /// </summary>
        [JsonIgnore]
        public string MaMessage { get; set; }

        [JsonIgnore]
        public bool IsSidHeaderPresent { get; set; }

        [JsonIgnore]
        public bool IsTokenSameAsSid { get; set; }

    }

    /// <summary>
    /// Adds the attempts count sent back with some errors.
    /// </summary>
    public sealed class ApiResponseWithAttemptsError : ApiResponseError
    {

        private int attempts;

        [JsonProperty("attempts")]
        public int Attempts { get => attempts; set => attempts = value; }

    }
}
