/*
 * Each property returns, on every read, the string resource whose key is the property's own name
 * taken through nameof, so renaming a property changes the key it looks up.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class TextResources
    {
        public static string PaymentAddedToast => AppSession.AppResources.GetString(nameof(PaymentAddedToast));
        public static string PaymentDeletedToast => AppSession.AppResources.GetString(nameof(PaymentDeletedToast));
        public static string PaymentsTabTitle => AppSession.AppResources.GetString(nameof(PaymentsTabTitle));
        public static string RewardsConvertTitle => AppSession.AppResources.GetString(nameof(RewardsConvertTitle));
        public static string RewardsOrderCurrentPrimaryTitle => AppSession.AppResources.GetString(nameof(RewardsOrderCurrentPrimaryTitle));
        /// <summary>
        /// This text is returned as stored, with no formatting arguments applied here, so filling
        /// in any values happens in the caller.
        /// </summary>
        public static string RewardsOrderPrimaryDisclaimerApplicableNotifMessageFormatted => AppSession.AppResources.GetString(nameof(RewardsOrderPrimaryDisclaimerApplicableNotifMessageFormatted));
    }
}
