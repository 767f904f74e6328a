/*
 * Payload keys shared by notification code: FCMHandler reads the type, notification and account
 * number entries, and LocalNotificationHelper writes the type entry.
 */
namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Keys of the notification payloads.
    /// </summary>
    public static class FcmMessages
    {
        public const string TypeKey = "type";
        public const string NotificationKey = "notification";
        public const string AccountNumberKey = "accountNumber";
        public const string DPNTitle = "title";
        public const string DPNDescription = "description";
    }
}
