/*
 * Each property returns, on every read, the string resource whose key is the property's own name
 * taken through nameof.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Validation texts of the view models, read from the app's string resources.
    /// </summary>
    public static class ValidationResources
    {
        public static string AutoLinkStep2Message => AppSession.AppResources.GetString(nameof(AutoLinkStep2Message));
        public static string AutoLinkStep2Title => AppSession.AppResources.GetString(nameof(AutoLinkStep2Title));
        /// <summary>
        /// ButtonCancel, ButtonContinue and ButtonOk are keys of their own, separate from
        /// LocalizedStrings.CancelButton and ContinueLabel, so the same word may be translated in
        /// two places.
        /// </summary>
        public static string ButtonCancel => AppSession.AppResources.GetString(nameof(ButtonCancel));
        public static string ButtonContinue => AppSession.AppResources.GetString(nameof(ButtonContinue));
        public static string ButtonOk => AppSession.AppResources.GetString(nameof(ButtonOk));
        /// <summary>
        /// The email and password errors keep underscores and capitals as written, as in
        /// Email_Error_IsInvalid, because nameof copies the identifier into the key.
        /// </summary>
        public static string Email_Error_IsInvalid => AppSession.AppResources.GetString(nameof(Email_Error_IsInvalid));
        public static string Email_Error_Required => AppSession.AppResources.GetString(nameof(Email_Error_Required));
        public static string PaperlessErrorUnknownMessage => AppSession.AppResources.GetString(nameof(PaperlessErrorUnknownMessage));
        public static string PaperlessErrorUnknownTitle => AppSession.AppResources.GetString(nameof(PaperlessErrorUnknownTitle));
        public static string Password_Error_Required => AppSession.AppResources.GetString(nameof(Password_Error_Required));
    }
}
