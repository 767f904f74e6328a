/*
 * Builds a NotificationItem from each notice and inserts it first in the notification list of the
 * screen in front. Items with a non-zero account number are also remembered, so clearing that
 * account removes them from the current screen and forgets them.
 */
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class UserNotificationService : IUserNotificationService
    {
        private readonly ICurrentViewModelPresenter _currentViewModelPresenter;
        private readonly List<(long AccountNumber, NotificationItem Item)> _accountNotifications = new List<(long, NotificationItem)>();

        public UserNotificationService(ICurrentViewModelPresenter currentViewModelPresenter)
        {
            _currentViewModelPresenter = currentViewModelPresenter;
        }

        /// <summary>
        /// This is read on each call, so items go to whichever screen is in front at that moment.
        /// It is null when that view model is not an INotificationsHandler.
        /// </summary>
        private INotificationsHandler CurrentViewModel => _currentViewModelPresenter.GetCurrentViewModel() as INotificationsHandler;

        public void AddNotification(UserNotificationInfo notificationInfo)
        {
            var item = new NotificationItem(
                notificationInfo.Category == UserNotificationCategory.PaymentMethodDeleted ? NotificationType.SuccessfulOperation : NotificationType.ViewWarning,
                notificationInfo.Title,
                notificationInfo.Message,
                null,
                null,
                default);
            // Zero means no account, so such an item is shown but never cleared by account.
            if (notificationInfo.AccountNumber != 0)
            {
                _accountNotifications.Add((notificationInfo.AccountNumber, item));
            }

            CurrentViewModel?.NotificationItems?.Insert(0, item);
        }

        public void ClearAccountExclusiveNotifications(long accountNumber)
        {
            // ToList copies the matches first, because removing from the list while enumerating it
            // would throw.
            var items = _accountNotifications.Where(notification => notification.AccountNumber == accountNumber).ToList();
            foreach (var notification in items)
            {
                _accountNotifications.Remove(notification);
                CurrentViewModel?.NotificationItems?.Remove(notification.Item);
            }
        }
    }
}
