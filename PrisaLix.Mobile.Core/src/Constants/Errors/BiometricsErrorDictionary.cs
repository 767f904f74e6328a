/*
 * Maps both BiometricsErrors values, BiometricsDisabled and IncorrectCredentials, to identical
 * error notifications: a fixed failure title from TextConstants with the device helper's
 * BiometricPromptTitle as the body.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums.Errors;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;

using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;

namespace PrisaLix.Mobile.Core.Constants.Errors
{
    public sealed class BiometricsErrorDictionary : ErrorDictionary<BiometricsErrors>
    {
        /// <summary>
        /// Filled from GenericServices on the first read of DeviceHelper and reused afterwards.
        /// </summary>
        private IDeviceHelper _deviceHelper;

        protected IDeviceHelper DeviceHelper => _deviceHelper ?? (_deviceHelper = GenericServices.GetService<IDeviceHelper>());

        /// <summary>
        /// Built anew on every read, so BiometricPromptTitle is read twice per access, and the
        /// first access triggers the service lookup.
        /// </summary>
        public sealed override Dictionary<BiometricsErrors, NotificationItem> Dictionary =>
            new Dictionary<BiometricsErrors, NotificationItem>
            {
                { BiometricsErrors.BiometricsDisabled, new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_BiometricAuthenticationFailure, DeviceHelper.BiometricPromptTitle, null, null, MessageType.Error) },
                { BiometricsErrors.IncorrectCredentials, new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_BiometricAuthenticationFailure, DeviceHelper.BiometricPromptTitle, null, null, MessageType.Error) }
            };
    }
}
