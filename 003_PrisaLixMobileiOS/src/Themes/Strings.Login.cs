/*
 * Exposes the Login screen's texts as static properties, each looking up a resource key through
 * AppSession.AppResources on every read; nothing is cached. Locale checks only the two-letter UI
 * language, so any language other than "es" counts as English. Several property names differ from
 * their resource keys. In those cases the key string, not the property name, decides which
 * resource is read.
 */
using System.Globalization;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.iOS.Views;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The texts of the screens, read from the app's string resources; this half holds the Login
    /// screen's.
    /// </summary>
    public static partial class Strings
    {
        /// <summary>
        /// The language the texts are shown in.
        /// </summary>
        public static Language Locale => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es" ? Language.Spanish : Language.English;

        /// <summary>
        /// Renaming a property here changes nothing, but editing a key string changes which
        /// resource is read.
        /// </summary>
        public static string LoginEnterEmailError => AppSession.AppResources.GetString("ValidationText_EmptyEmailAddress");
        public static string LoginEnterPasswordError => AppSession.AppResources.GetString("ValidationText_No_Password");
        public static string LoginEmailOrAccountNumberPlaceholder => AppSession.AppResources.GetString("EmailId");
        /// <summary>
        /// nameof keeps the key equal to the property name, so renaming this property also changes
        /// the key it reads.
        /// </summary>
        public static string Password => AppSession.AppResources.GetString(nameof(Password));
        public static string LoginRememberEmailIdCheckbox => AppSession.AppResources.GetString("Text_Remember_EmailId");
        /// <summary>
        /// Shares the Text_Biometrics key with BiometricsActivationHeader, so both return the same
        /// text.
        /// </summary>
        public static string LoginUseBiometricsCheckbox => AppSession.AppResources.GetString("Text_Biometrics");
        public static string LoginActionText => AppSession.AppResources.GetString("Login");
        public static string LoginRegisterNowText => AppSession.AppResources.GetString("Register");
        public static string BiometricsLoginAction => AppSession.AppResources.GetString("LoginWithBiometrics");
        public static string LoginForgotPassword => AppSession.AppResources.GetString("Text_ForgotPassword");
        /// <summary>
        /// Reads the Text_Faqs key even though the property carries a PrimaryMenu prefix.
        /// </summary>
        public static string PrimaryMenuFAQs => AppSession.AppResources.GetString("Text_Faqs");
        public static string LoginLegalPrivacyLabel => AppSession.AppResources.GetString("Text_PrivacyAndSecurity");
        public static string LoginContactUsHeaderLabel => AppSession.AppResources.GetString("Text_ContactUs");
        public static string NavigationAccessibilityHeadingTitle => AppSession.AppResources.GetString(nameof(NavigationAccessibilityHeadingTitle));
        public static string BiometricsActivationSpiel => AppSession.AppResources.GetString("AskForBiometrics");
        public static string BiometricsActivationHeader => AppSession.AppResources.GetString("Text_Biometrics");
        /// <summary>
        /// Yes, No and Close also take their keys from nameof, so they move with any rename.
        /// </summary>
        public static string Yes => AppSession.AppResources.GetString(nameof(Yes));
        public static string No => AppSession.AppResources.GetString(nameof(No));
        /// <summary>
        /// The update alert's title, message and button texts; the message reads the
        /// optional-update key.
        /// </summary>
        public static string AppUpdateAlertTitle => AppSession.AppResources.GetString("Alert_Title_AppUpdate");
        public static string AppUpdateAlertSpiel => AppSession.AppResources.GetString("Alert_Message_OptionalAppUpdate");
        public static string UpdateNow => AppSession.AppResources.GetString("Alert_Button_UpdateNow");
        public static string Close => AppSession.AppResources.GetString(nameof(Close));
    }
}
