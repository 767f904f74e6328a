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
    }
}
