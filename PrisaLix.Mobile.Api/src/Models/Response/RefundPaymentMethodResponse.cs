/*
 * Reads a message and a funding portal address from the server. The address arrives under
 * fundingPortalURL and is stored as given, with no parsing.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class RefundPaymentMethodResponse
    {
        private string _message;
        private string _url;

        [JsonProperty("message")]
        public string Message
        {
            get => _message;
            set => _message = value;
        }

        [JsonProperty("fundingPortalURL")]
        public string Url
        {
            get => _url;
            set => _url = value;
        }
    }
}
