/*
 * Maps the PayWithPointsFailure condition to one error notification with a generic error title, a
 * retry text and an OK button.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Enums.Errors;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Constants.Errors
{
    /// <summary>
    /// Maps the reward-point failure condition to its notification.
    /// </summary>
    public sealed class PayWithPointsDictionary : ErrorDictionary<SystemErrorConditions.PayWithPointsCondition>
    {
        /// <summary>
        /// A new dictionary is built on every read, so the TextConstants values are fetched at that
        /// moment rather than once. Any condition other than PayWithPointsFailure has no key here.
        /// </summary>
        public sealed override Dictionary<SystemErrorConditions.PayWithPointsCondition, NotificationItem> Dictionary =>
            new Dictionary<SystemErrorConditions.PayWithPointsCondition, NotificationItem>
            {
                { SystemErrorConditions.PayWithPointsCondition.PayWithPointsFailure, new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_GenericError, TextConstants.NotificationText_PayWithPoints_TryAgain, ButtonText.OK, null, MessageType.Error)  }
            };
    }
}
