/*
 * Maps the AciErrorConditions value InvalidToken to an error notification whose title and text are
 * the PaymentServiceUnavailable strings from TextConstants; the getter builds a new dictionary on
 * every read, so those strings are fetched at access time.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Enums.Errors;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Constants.Errors
{
    public sealed class AciErrorDictionary : ErrorDictionary<SystemErrorConditions.AciErrorConditions>
    {
        public sealed override Dictionary<SystemErrorConditions.AciErrorConditions, NotificationItem> Dictionary =>
            new Dictionary<SystemErrorConditions.AciErrorConditions, NotificationItem>
            {
                // Errors
                { SystemErrorConditions.AciErrorConditions.InvalidToken, new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_PaymentServiceUnavailable, TextConstants.Notification_Text_PaymentServiceUnavailable, null, null, MessageType.Error) }
            };
    }
}
