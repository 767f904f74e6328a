using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    public static class ViewControllerModalExtensions
    {
        /// <summary>
        /// Hides the navigation bar of the controller's navigation stack, so a full-screen modal
        /// covers the whole screen.
        /// </summary>
        public static void HideStatusAndNavigationBarsForFullScreenModal(this UIViewController controller)
        {
            controller.NavigationController?.SetNavigationBarHidden(true, false);
        }
    }
}
