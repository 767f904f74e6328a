using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Notification provider behind the interface.
    /// </summary>
    public sealed class NotificationProvider : INotificationProvider
    {
    }
}
