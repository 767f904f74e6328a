namespace UIKit
{
    /// <summary>
    /// Switches between the system navigation bar and a screen's own header.
    /// </summary>
    public static class NavigationControllerExtensions
    {
        /// <summary>
        /// While the screen's custom header is visible, the system navigation bar is hidden.
        /// </summary>
        public static void ToggleCustomNavBarVisibility(this UINavigationController navigationController, bool customNavBarVisible, bool animated)
        {
            navigationController?.SetNavigationBarHidden(customNavBarVisible, animated);
        }
    }
}
