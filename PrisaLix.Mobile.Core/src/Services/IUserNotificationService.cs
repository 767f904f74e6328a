using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Shows notices on the screen in front and takes back those of one account.
    /// </summary>
    public interface IUserNotificationService
    {
        void AddNotification(UserNotificationInfo notificationInfo);

        void ClearAccountExclusiveNotifications(long accountNumber);
    }
}
