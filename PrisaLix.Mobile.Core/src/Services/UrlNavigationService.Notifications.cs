using System.Collections.Generic;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The push notification waiting to be followed.
    /// </summary>
    public sealed partial class UrlNavigationService
    {
        public NotificationRequest NotificationRequest { get; set; }

        /// <summary>
        /// An announcement opens the notifications screen; the request is then dropped.
        /// </summary>
        public void ProcessNotificationRequest(NotificationRequest request)
        {
            if (request?.NotificationType == NotificationTypes.Announcements)
            {
                _navigationService.Navigate<NotificationsViewModel>();
            }
            ClearNotificationRequest();
        }

        /// <summary>
        /// A waiting notification that is not an announcement is a "5-day payment" one.
        /// </summary>
        public IDictionary<string, object> Get5DayPayment()
        {
            return NotificationRequest != null && NotificationRequest.NotificationType != NotificationTypes.Announcements ? NotificationRequest.Data : null;
        }

        public void ClearNotificationRequest()
        {
            NotificationRequest = null;
        }
    }
}
