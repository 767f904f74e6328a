using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The notifications set for the status codes of the next API call.
    /// </summary>
    public static class API
    {
        public static Dictionary<int, NotificationItem> SystemErrorEventNotificationMap { get; } = new Dictionary<int, NotificationItem>();

        public static NotificationItem UnhandledSystemErrorEventNotification { get; set; }
    }
}
