/*
 * Maps two FactorErrorCondition values to error notifications that share the Invalid-Mfa title and
 * differ in body text and buttons.
 */
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Enums.Errors;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Constants.Errors
{
    public sealed class FactorErrorDictionary : ErrorDictionary<SystemErrorConditions.FactorErrorCondition>
    {
        /// <summary>
        /// Each read builds a new dictionary, so texts are fetched from TextConstants at access
        /// time; TooManyAttempts passes ButtonText.OK with null as the second button, while
        /// VerificationTokenExpired passes Cancel and Proceed.
        /// </summary>
        public sealed override Dictionary<SystemErrorConditions.FactorErrorCondition, NotificationItem> Dictionary =>
            new Dictionary<SystemErrorConditions.FactorErrorCondition, NotificationItem>
            {
                //Notifications

                { SystemErrorConditions.FactorErrorCondition.TooManyAttempts,  new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_Invalid_Mfa, TextConstants.Notification_Text_Mfa_Too_Many_Attempts, ButtonText.OK, null, MessageType.Error) },
                { SystemErrorConditions.FactorErrorCondition.VerificationTokenExpired,  new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_Invalid_Mfa, TextConstants.Notification_Text_Mfa_State_Token_Expired, ButtonText.Cancel, ButtonText.Proceed, MessageType.Error) }
            };
    }
}
