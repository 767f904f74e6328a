/*
 * Gives the base screen's container, header, footer, scroll and notification views fixed
 * accessibility identifiers, so each view can be found by that identifier. Each value is the same
 * text as its constant's name, so renaming a constant leaves the identifier unchanged.
 */
namespace PrisaLix.Mobile.iOS.Utilities
{
    /// <summary>
    /// Accessibility identifiers of the base screen elements.
    /// </summary>
    public static class ElementIdentifiers
    {
        public const string BaseViewControllerContainerView = "BaseViewControllerContainerView";
        public const string BaseViewControllerFooterContainer = "BaseViewControllerFooterContainer";
        /// <summary>
        /// A container of its own, apart from BaseViewControllerFooterContainer; the two
        /// identifiers differ only by the word Keyboard.
        /// </summary>
        public const string BaseViewControllerFooterKeyboardContainer = "BaseViewControllerFooterKeyboardContainer";
        public const string BaseViewControllerHeaderContainer = "BaseViewControllerHeaderContainer";
        public const string BaseViewControllerMainContentArea = "BaseViewControllerMainContentArea";
        public const string BaseViewControllerNotificationsContainerView = "BaseViewControllerNotificationsContainerView";
        public const string BaseViewControllerScrollView = "BaseViewControllerScrollView";
        /// <summary>
        /// The static notification's label and its view get separate identifiers, so each can be
        /// found on its own.
        /// </summary>
        public const string BaseViewControllerStaticNotificationLabel = "BaseViewControllerStaticNotificationLabel";
        public const string BaseViewControllerStaticNotificationView = "BaseViewControllerStaticNotificationView";
    }
}
