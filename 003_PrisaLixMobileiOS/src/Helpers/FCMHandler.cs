using System;
using System.Collections.Generic;
using MvvmCross;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Handles the notifications the app posts itself (their payload's type is one of
    /// LocalPushMessages); any other payload is left to the caller.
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
