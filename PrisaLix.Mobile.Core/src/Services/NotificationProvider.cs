/*
 * Builds NotificationItem values for account conditions and a few common errors. Each call
 * resolves the culture resource provider from the MvvmCross container and reads the title and body
 * text from it. Account-condition notices are view warnings whose resource keys come from the enum
 * value. The error notices all go through one shared factory, which also sets the text key as the
 * item's Id.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Notification provider behind the interface.
    /// </summary>
    public sealed class NotificationProvider : INotificationProvider
    {
        /// <summary>
        /// The notice for an account condition: its texts are the resources
        /// AccountInformationCondition_&lt;condition&gt;_Title and _Text.
        /// </summary>
        public NotificationItem GetNotification(AccountInformationCondition accountInformationCondition)
        {
            var cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>();
            // The enum value's name becomes part of the key, so a condition named X reads
            // resources "AccountInformationCondition_X_Title" and
            // "AccountInformationCondition_X_Text".
            var key = $"{nameof(AccountInformationCondition)}_{accountInformationCondition}";
            return new NotificationItem(NotificationType.ViewWarning,
                cultureResource.GetTextFromResource($"{key}_Title"),
                cultureResource.GetTextFromResource($"{key}_Text"),
                null,
                null,
                MessageType.Error);
        }

        /// <summary>
        /// Nothing queues notifications outside the screens, so none is waiting.
        /// </summary>
        public bool HasAnyNotifiaction => false;

        /// <summary>
        /// Both arguments are ignored, so every call yields the same generic title and text.
        /// </summary>
        public NotificationItem UnexpectedErrorNotification(bool isSystemError = false, System.Exception exceptionCaught = null)
            => Create("Notification_Title_GenericError", "Notification_Text_UnexpectedError", MessageType.Error);

        public NotificationItem WebConnectivityError()
            => Create("Notification_Title_ConnectivityError", "Notification_Text_ConnectivityError", MessageType.Error);

        /// <summary>
        /// This shares its title key with WebConnectivityError and differs only in the text key,
        /// and therefore in Id.
        /// </summary>
        public NotificationItem WebBackgroundConnectivityError()
            => Create("Notification_Title_ConnectivityError", "Notification_Text_BackgroundConnectivityError", MessageType.Error);

        /// <summary>
        /// Setting Id to the text key gives each kind of error its own Id, even where the titles
        /// match.
        /// </summary>
        static NotificationItem Create(string titleKey, string textKey, MessageType messageType)
        {
            var cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>();
            return new NotificationItem(NotificationType.Error,
                cultureResource.GetTextFromResource(titleKey),
                cultureResource.GetTextFromResource(textKey),
                null,
                null,
                messageType) { Id = textKey };
        }
    }
}
