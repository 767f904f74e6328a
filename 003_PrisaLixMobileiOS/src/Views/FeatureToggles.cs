namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Switches for features that are off until released.
    /// </summary>
    public static class FeatureToggles
    {
        /// <summary>
        /// True gives the chat's message bubbles the app's colours and fonts and hides the
        /// navigation bar while chatting.
        /// </summary>
        public static bool UseMessagingMessageBubbles => false;

        /// <summary>
        /// True gives labels the accessibility types of the newer design system.
        /// </summary>
        public static bool UseDs23Accessibility => false;
    }
}
