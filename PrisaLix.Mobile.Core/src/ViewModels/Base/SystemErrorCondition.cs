using System.Collections.Generic;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// How an endpoint's status codes ("404" or a range "500-599") map to notifications, and the
    /// notification for the codes not mapped.
    /// </summary>
    public sealed class SystemErrorCondition
    {
        public Dictionary<string, NotificationItem> StatusCodeNotificationMap { get; } = new Dictionary<string, NotificationItem>();

        public NotificationItem UnhandledMessage { get; set; }
    }
}
