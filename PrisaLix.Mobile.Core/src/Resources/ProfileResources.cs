/*
 * Each property reads, on every access, the string resource named exactly like itself through
 * nameof, so renaming a property also renames the key it looks up.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class ProfileResources
    {
        public static string AccountPastDueTitle => AppSession.AppResources.GetString(nameof(AccountPastDueTitle));
        public static string LoginNotification => AppSession.AppResources.GetString(nameof(LoginNotification));
        /// <summary>
        /// LoginNotificationSn is a key separate from LoginNotification, and the suffix is not
        /// added at run time.
        /// </summary>
        public static string LoginNotificationSn => AppSession.AppResources.GetString(nameof(LoginNotificationSn));
        public static string PaymentDueNotificationTitle => AppSession.AppResources.GetString(nameof(PaymentDueNotificationTitle));
        public static string PaymentNotPostedTitle => AppSession.AppResources.GetString(nameof(PaymentNotPostedTitle));
    }
}
