using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Asks a screen to hide its notifications.
    /// </summary>
    public sealed class HideNotificationsMessage
    {
        public HideNotificationType Type { get; set; }
    }
}
