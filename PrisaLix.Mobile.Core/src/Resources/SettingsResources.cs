/*
 * Each property returns, on every read, the string resource whose key is the property's own name
 * taken through nameof, so the property name and the resource entry must match exactly.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class SettingsResources
    {
        public static string DisclaimerTitle => AppSession.AppResources.GetString(nameof(DisclaimerTitle));
        public static string EmailHeader => AppSession.AppResources.GetString(nameof(EmailHeader));
        /// <summary>
        /// The WithComingSoon variants are separate entries beside EmailHeader and SmsHeader.
        /// Nothing here picks one of them; the caller reads whichever it needs.
        /// </summary>
        public static string EmailHeaderWithComingSoon => AppSession.AppResources.GetString(nameof(EmailHeaderWithComingSoon));
        public static string SmsHeader => AppSession.AppResources.GetString(nameof(SmsHeader));
        public static string SmsHeaderWithComingSoon => AppSession.AppResources.GetString(nameof(SmsHeaderWithComingSoon));
        public static string Subscription => AppSession.AppResources.GetString(nameof(Subscription));
        public static string SubscriptionDisclaimer => AppSession.AppResources.GetString(nameof(SubscriptionDisclaimer));
    }
}
