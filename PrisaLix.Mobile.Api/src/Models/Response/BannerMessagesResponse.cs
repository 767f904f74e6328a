using System;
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
        public bool IsEnabledMobileBanner { set; get; }
        [JsonProperty("isMaintenance")]
        public bool IsMaintenance { set; get; }
        [JsonProperty("messageDescription")]
        public string MessageDescription { set; get; }
        [JsonProperty("messageTitle")]
        public string MessageTitle { set; get; }
        [JsonProperty("messageType")]
        public string MessageType { set; get; }
        [JsonProperty("pageType")]
        public string PageType { set; get; }

        /// <summary>
        /// Not serialized; read from the raw pageType and messageType texts (member names, any
        /// case), the enum default when the text names no member.
        /// </summary>
        [JsonIgnore]
        public PageNotificationType PageNotificationType => Enum.TryParse<PageNotificationType>(PageType, true, out var value) ? value : default;
        [JsonIgnore]
        public NotificationType NotificationType => Enum.TryParse<NotificationType>(MessageType, true, out var value) ? value : default;
    }
}
