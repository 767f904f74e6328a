/*
 * Reads the result of a refund request (a numeric confirmation, an error flag and a message), each
 * bound by Json.NET to the key named in its attribute.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class ProcessRefundResponse
    {
        private int _confirmationNumber;
        private string _message;

        [JsonProperty("confirmationNumber")]
        public int ConfirmationNumber
        {
            get => _confirmationNumber;
            set => _confirmationNumber = value;
        }

        [JsonProperty("isError")]
        public bool IsError { get; set; }

        [JsonProperty("message")]
        public string Message
        {
            get => _message;
            set => _message = value;
        }
    }
}
