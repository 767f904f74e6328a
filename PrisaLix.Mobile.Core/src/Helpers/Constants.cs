/*
 * Names the in-process notifications that NotificationCenter posts and observes. Each value is the
 * constant's name without its trailing "Notification".
 */
namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Names of the app's in-process notifications (see NotificationCenter).
    /// </summary>
    public static class Constants
    {
        public const string ConversationHistoryClearedNotification = "ConversationHistoryCleared";
        public const string ConversationShownNotification = "ConversationShown";
        public const string HasNewMessagesNotification = "HasNewMessages";
        /// <summary>
        /// Observers take no arguments, so on this post they must read the current retrieval state
        /// themselves.
        /// </summary>
        public const string LPTokenRetrievalInProgressChangedNotification = "LPTokenRetrievalInProgressChanged";
        public const string LPUserDeniedPermissionNotification = "LPUserDeniedPermission";
        public const string MessagingInProgressChangedNotification = "MessagingInProgressChanged";
    }
}
