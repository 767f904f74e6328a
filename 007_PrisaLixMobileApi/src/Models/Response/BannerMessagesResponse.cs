using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Banner or maintenance notice for a page; the raw type strings come from the server.
    /// </summary>
    public sealed class BannerMessagesResponse
    {
        [JsonProperty("isEnabledMobileBanner")]
        public bool IsEnabledMobileBanner { set; private get; }
        [JsonProperty("isMaintenance")]
        public bool IsMaintenance { set; private get; }
        [JsonProperty("messageDescription")]
        public string MessageDescription { set; private get; }
        [JsonProperty("messageTitle")]
        public string MessageTitle { set; private get; }
        [JsonProperty("messageType")]
        public string MessageType { set; private get; }
        [JsonProperty("pageType")]
        public string PageType { set; private get; }

        /// <summary>
        /// Not serialized; it has no setter, so it stays at the enum default unless a constructor
        /// assigns it.
        /// </summary>
        [JsonIgnore]
        public PageNotificationType PageNotificationType { get; }
        [JsonIgnore]
        public NotificationType NotificationType { get; }
    }
}
