using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// The notification a screen is asked to show or hide.
    /// </summary>
    public sealed class NotificationItemMessage
    {
        public NotificationItem NotificationItem { get; set; }
    }
}
