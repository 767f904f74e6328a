/*
 * Exposes the auto-link confirmation texts, each looked up on every read with the property name as
 * the key. Its TitleText reads the bare key "TitleText", while the TitleText properties of
 * AutopayScheduleLists and FrequencyLocalizations read prefixed keys, so they are different texts.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class AutoLinkAccountConfirmationLocalization
    {
        public static string BodyText => AppSession.AppResources.GetString(nameof(BodyText));
        public static string BodyWithEmailText => AppSession.AppResources.GetString(nameof(BodyWithEmailText));
        public static string CancelNoButton => AppSession.AppResources.GetString(nameof(CancelNoButton));
        public static string ConfirmYesButton => AppSession.AppResources.GetString(nameof(ConfirmYesButton));
        public static string TitleText => AppSession.AppResources.GetString(nameof(TitleText));
    }
}
