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
            var key = $"{nameof(AccountInformationCondition)}_{accountInformationCondition}";
            return new NotificationItem(NotificationType.ViewWarning,
                cultureResource.GetTextFromResource($"{key}_Title"),
                cultureResource.GetTextFromResource($"{key}_Text"),
                null,
                null,
                MessageType.Error);
        }
    }
}
