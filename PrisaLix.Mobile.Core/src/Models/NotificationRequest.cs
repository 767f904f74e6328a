using System.Collections.Generic;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A push notification waiting to be followed: its kind, its text and its payload.
    /// </summary>
    public sealed class NotificationRequest
    {
        public NotificationTypes NotificationType { get; set; }

        public string Message { get; set; }

        public IDictionary<string, object> Data { get; set; }
    }
}
