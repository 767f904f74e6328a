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
