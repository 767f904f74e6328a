using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The list of the announcements the app was sent.
    /// </summary>
    public sealed class NotificationsViewModel : BaseViewModel
    {
        protected sealed override string TitleLocalizationResource => "Notifications_Title";

        /// <summary>
        /// Opens the details of the announcement with that promotion id.
        /// </summary>
        public void OnNotificationDetailsRequest(string promotionId)
        {
            NavigationService.Navigate<NotificationDetailsViewModel, string>(promotionId);
        }
    }
}
