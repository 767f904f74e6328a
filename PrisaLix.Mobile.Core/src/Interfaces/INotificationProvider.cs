using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Maps one account information condition to the notification shown for it. Callers should
    /// expect that some conditions have no notification.
    /// </summary>
    public interface INotificationProvider
    {
        /// <summary>
        /// Gets the notification
        /// </summary>
        /// <param name="accountInformationCondition">the account condition</param>
        /// <returns>the notification</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        NotificationItem GetNotification(AccountInformationCondition accountInformationCondition);

        /// <summary>
        /// Whether a notification is waiting to be shown on any screen.
        /// </summary>
        bool HasAnyNotifiaction { get; }

        NotificationItem UnexpectedErrorNotification(bool isSystemError = false, System.Exception exceptionCaught = null);

        NotificationItem WebConnectivityError();

        NotificationItem WebBackgroundConnectivityError();
    }
}
