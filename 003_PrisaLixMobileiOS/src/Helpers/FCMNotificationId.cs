using Newtonsoft.Json;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// The "notification" entry of an announcement payload.
    /// </summary>
    public sealed class FCMNotificationId
    {
        [JsonProperty("promotionId")]
        public string PromotionId { get; set; }
    }
}
