/*
 * Adds the payment screens' texts to Strings. Most are read from AppSession.AppResources on each
 * access, and a few are fixed English literals that stay the same whatever the language. Images
 * maps the screens' image names, mostly to ImageFileNames constants.
 */
using PrisaLix.Mobile.Core;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The texts of the payment-method, payment-review and Western Union notice screens; a text
    /// the string resources lack is given in plain English.
    /// </summary>
    public static partial class Strings
    {
        /// <summary>
        /// Each resource-backed property does a new lookup on every read; nothing is cached here.
        /// </summary>
        public static string AccountInformationHeaderText => AppSession.AppResources.GetString("AccountLink_AccountInformation");
        public static string MaskAccountNumberHeaderText => AppSession.AppResources.GetString("Text_AccountNumberHeader");
        public static string NicknameHeaderText => AppSession.AppResources.GetString("Text_AccountNicknameHeader");
        public static string AddressName => AppSession.AppResources.GetString("Text_Placeholder_AccountNickname");
        public static string InvalidNickname => AppSession.AppResources.GetString("ValidationText_InvalidNickname");
        /// <summary>
        /// AccountTypeHelpText and AccountTypeAccessibilityLabel read the same key, so the visible
        /// help text and the spoken label are always equal.
        /// </summary>
        public static string AccountTypeHelpText => AppSession.AppResources.GetString("Text_AccountTypeHeader");
        public static string AccountTypeAccessibilityLabel => AppSession.AppResources.GetString("Text_AccountTypeHeader");
        public static string InvalidAccountTypeMessage => AppSession.AppResources.GetString("ValidationText_InvalidAccountType");
        public static string RoutingNumberHelpText => AppSession.AppResources.GetString("Text_RoutingNumberHeader");
        public static string InvalidRoutingNumberMessage => AppSession.AppResources.GetString("ValidationText_InvalidRoutingNumber");
        public static string AccountNumberPlaceholderText => AppSession.AppResources.GetString("Text_Placeholder_AccountNumber");
        public static string InvalidAccountNumberMessage => AppSession.AppResources.GetString("ValidationText_InvalidAccountNumber");
        /// <summary>
        /// A literal, so unlike the resource-backed texts it stays English whatever Locale gives.
        /// </summary>
        public static string CheckHelpText => "Find your routing and account numbers at the bottom of a check.";
        public static string VoidCheckAccessibilityLabel => "Sample check";
        public static string SaveFuturePayments => AppSession.AppResources.GetString("Text_SaveForFuture");
        /// <summary>
        /// AddPaymentMethod and PaymentMethodAdd read one key and so return equal text.
        /// </summary>
        public static string AddPaymentMethod => AppSession.AppResources.GetString("PageTitles_AddPaymentMethod");
        public static string PaymentMethodAdd => AppSession.AppResources.GetString("PageTitles_AddPaymentMethod");
        public static string DeleteAccount => AppSession.AppResources.GetString("ButtonText_DeleteAccount");
        public static string DplDisclaimerDCLA => AppSession.AppResources.GetString("Text_DCLADisclaimer");
        /// <summary>
        /// Reads the same DCLA disclaimer key as DplDisclaimerDCLA.
        /// </summary>
        public static string Spin2WinDisclaimers => AppSession.AppResources.GetString("Text_DCLADisclaimer");
        /// <summary>
        /// The logo accessibility labels are literals too, so VoiceOver reads them in English in
        /// any language.
        /// </summary>
        public static string AccessibilityCheckOutSpeedPayLogo => "SpeedPay";
        public static string AccessibilityCheckOutCheckBankLogo => "Bank account";
        public static string PaymentReviewEmailAddress => AppSession.AppResources.GetString("Text_ConfirmationEmailHeader");
        public static string PaymentReviewTermsAndConditionsInvalid => AppSession.AppResources.GetString("AgreeToTerms");
        public static string PaymentReviewActionButton => AppSession.AppResources.GetString("ButtonText_SubmitPayment");
        /// <summary>
        /// A fixed English header, not looked up in the resources.
        /// </summary>
        public static string PaymentProcessedNoticeHeader => "Your payment is being processed";
        public static string WUNoticeActionButton => AppSession.AppResources.GetString("Continue");
        /// <summary>
        /// The notice's button and header reuse the Continue and WesternUnion keys.
        /// </summary>
        public static string WUNoticeHeaderText => AppSession.AppResources.GetString("WesternUnion");
    }

    /// <summary>
    /// Image names of the payment-method and payment-review screens.
    /// </summary>
    public static class Images
    {
        /// <summary>
        /// These return ImageFileNames constants, so they follow whatever names ImageFileNames
        /// holds.
        /// </summary>
        public static string SpeedPay => ImageFileNames.SpeedPayLogo;
        public static string DropDownArrow => ImageFileNames.DownArrowIcon;
        public static string Mask => ImageFileNames.InactivePasswordIcon;
        public static string VoidCheck => ImageFileNames.CheckExample;
        /// <summary>
        /// The only image name here given as a literal path rather than through ImageFileNames.
        /// </summary>
        public static string Spin2Win => "icons/Spin2Win";
    }
}
