using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The announcements screen: its title; an announcement opens its details from here.
    /// </summary>
    public sealed class NotificationsViewController : PushedNavigationViewController<NotificationsViewModel>
    {
        protected override sealed bool ScreenDisplaysLiveChatIcon => false;
    }
}
