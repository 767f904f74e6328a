using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The list of the announcements the app was sent.
    /// </summary>
    public sealed class NotificationsViewModel : MvxViewModel
    {
        readonly IMvxNavigationService _navigationService;

        public NotificationsViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Opens the details of the announcement with that promotion id.
        /// </summary>
        public void OnNotificationDetailsRequest(string promotionId)
        {
            _navigationService.Navigate<NotificationDetailsViewModel, string>(promotionId);
        }
    }
}
