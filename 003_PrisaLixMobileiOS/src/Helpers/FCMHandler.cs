using System;
using System.Collections.Generic;
using MvvmCross;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Handles the notifications the app posts itself (their payload's type is one of
    /// LocalPushMessages); of any other payload it keeps the request the caller follows.
    /// </summary>
    public sealed class FCMHandler
    {
        readonly IDataStore _dataStore;

        public FCMHandler(IDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        public bool IsCustomNotificationType(Dictionary<string, object> payload)
        {
            return GetType(payload) != null;
        }

        /// <summary>
        /// Tapping the session-inactive notice counts as activity, so the session is extended.
        /// </summary>
        public void HandleCustomNotification(Dictionary<string, object> payload)
        {
            if (GetType(payload) == LocalPushMessages.SessionInactive && _dataStore.GetToken() != null)
            {
                Mvx.IoCProvider.Resolve<IAppInactivityService>().ExtendSession();
            }
        }

        /// <summary>
        /// A push the app follows waits in the URL navigation service until it is followed: an
        /// announcement (its "notification" entry names the promotion) or a 5-day payment
        /// reminder (its account number); any other payload leaves none waiting.
        /// </summary>
        public void SetNotificationRequest(Dictionary<string, object> payload, string message)
        {
            var type = payload.ContainsKey(FcmMessages.NotificationKey) ? NotificationTypes.Announcements
                : payload.ContainsKey(FcmMessages.AccountNumberKey) ? NotificationTypes.FiveDayPayment
                : (NotificationTypes?)null;
            Mvx.IoCProvider.Resolve<IUrlNavigationService>().NotificationRequest = type == null ? null
                : new NotificationRequest { NotificationType = type.Value, Message = message, Data = payload };
        }

        static LocalPushMessages? GetType(Dictionary<string, object> payload)
        {
            if (payload != null && payload.TryGetValue(FcmMessages.TypeKey, out var type) && Enum.TryParse<LocalPushMessages>(type?.ToString(), out var message))
            {
                return message;
            }
            return null;
        }
    }
}
