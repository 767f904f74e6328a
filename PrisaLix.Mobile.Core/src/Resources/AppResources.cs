/*
 * Exposes named texts from the app's string resource store as static read-only properties. Each
 * getter passes its own name through nameof as the lookup key and holds no value, so every read
 * calls GetString again, and the key is always the property name. Renaming a property therefore
 * changes the key it reads, and the resource entry must be renamed with it.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the app's string resources, by name.
    /// </summary>
    public static class AppResources
    {
        public static string AccessDeniedNotificationMessage => AppSession.AppResources.GetString(nameof(AccessDeniedNotificationMessage));
        public static string BiometricsPasswordChangeFailureNotificationMessage => AppSession.AppResources.GetString(nameof(BiometricsPasswordChangeFailureNotificationMessage));
        /// <summary>
        /// The Paperless names without an underscore and the Paperless_ names below are different
        /// keys, because each key is the name exactly as written.
        /// </summary>
        public static string PaperlessGoPaperless => AppSession.AppResources.GetString(nameof(PaperlessGoPaperless));
        public static string PaperlessReduceClutter => AppSession.AppResources.GetString(nameof(PaperlessReduceClutter));
        public static string PaperlessGetStarted => AppSession.AppResources.GetString(nameof(PaperlessGetStarted));
        public static string AutoPay_Header => AppSession.AppResources.GetString(nameof(AutoPay_Header));
        public static string CreateAccount_TermsOfUseText => AppSession.AppResources.GetString(nameof(CreateAccount_TermsOfUseText));
        public static string Delete_Autopay_Screen_Title => AppSession.AppResources.GetString(nameof(Delete_Autopay_Screen_Title));
        public static string Onboarding_IAgreeWithTermAndConditionError => AppSession.AppResources.GetString(nameof(Onboarding_IAgreeWithTermAndConditionError));
        public static string Validations_EnterValidPaymentAmount => AppSession.AppResources.GetString(nameof(Validations_EnterValidPaymentAmount));
        public static string Validations_NoDateSelected => AppSession.AppResources.GetString(nameof(Validations_NoDateSelected));
        public static string Validations_PlanStartDateRange => AppSession.AppResources.GetString(nameof(Validations_PlanStartDateRange));
        /// <summary>
        /// These keys start in lowercase because the names do; nameof copies the name character for
        /// character, so changing its case changes the key.
        /// </summary>
        public static string addAccount_paperless_message => AppSession.AppResources.GetString(nameof(addAccount_paperless_message));
        public static string addAccount_paperless_title => AppSession.AppResources.GetString(nameof(addAccount_paperless_title));
        public static string Paperless_Enrolled => AppSession.AppResources.GetString(nameof(Paperless_Enrolled));
        public static string Paperless_NotEnrolled => AppSession.AppResources.GetString(nameof(Paperless_NotEnrolled));
        public static string addAccount_paperless_decline_message => AppSession.AppResources.GetString(nameof(addAccount_paperless_decline_message));
        public static string linkAccount_title => AppSession.AppResources.GetString(nameof(linkAccount_title));
        public static string ProfileSettings_PaperlessBilling => AppSession.AppResources.GetString(nameof(ProfileSettings_PaperlessBilling));
        public static string ProfileSettings_NameSSNNoteSSNOnly => AppSession.AppResources.GetString(nameof(ProfileSettings_NameSSNNoteSSNOnly));
        public static string ProfileSettings_NameSSNNote => AppSession.AppResources.GetString(nameof(ProfileSettings_NameSSNNote));
        public static string ProfileSettings_PageTitle => AppSession.AppResources.GetString(nameof(ProfileSettings_PageTitle));
        /// <summary>
        /// The text is returned exactly as stored; this getter does no formatting of its own.
        /// </summary>
        public static string Common_MessageTemplate_XischangedtoY => AppSession.AppResources.GetString(nameof(Common_MessageTemplate_XischangedtoY));
        public static string Common_Success => AppSession.AppResources.GetString(nameof(Common_Success));
        public static string Unlink_Question_Title => AppSession.AppResources.GetString(nameof(Unlink_Question_Title));
        public static string Unlink_Question_Message => AppSession.AppResources.GetString(nameof(Unlink_Question_Message));
        /// <summary>
        /// These read the keys "No" and "Yes", which differ from the "NoButton" and "YesButton"
        /// keys read by DialoagStringResources, so the two pairs can hold different texts.
        /// </summary>
        public static string No => AppSession.AppResources.GetString(nameof(No));
        public static string Yes => AppSession.AppResources.GetString(nameof(Yes));
        /// <summary>
        /// To add a text, add a property in this same form whose name matches the resource key.
        /// </summary>
        public static string WelraRaSubtextCancel => AppSession.AppResources.GetString(nameof(WelraRaSubtextCancel));
    }
}
