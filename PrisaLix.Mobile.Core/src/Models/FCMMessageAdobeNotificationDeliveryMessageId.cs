namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The "action" entry of a push notification sent through Adobe, with the time it was opened.
    /// </summary>
    public sealed class FCMMessageAdobeNotificationDeliveryMessageId
    {
        public string Id { get; set; }

        public long TimeStamp { get; set; }
    }
}
