/*
 * Serves view-model texts by resource name in two ways. Each fixed property passes its own name,
 * via nameof, to AppSession.AppResources.GetString on every read. StringValueFor passes a key
 * chosen at run time. Both routes end in the same lookup, so StringValueFor("LoginCta") and
 * LoginCta return the same text.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class LocalizedStrings
    {
        public static string CancelButton => AppSession.AppResources.GetString(nameof(CancelButton));
        public static string ContinueLabel => AppSession.AppResources.GetString(nameof(ContinueLabel));
        public static string ErrorDismissOption => AppSession.AppResources.GetString(nameof(ErrorDismissOption));
        public static string ErrorOopsTitle => AppSession.AppResources.GetString(nameof(ErrorOopsTitle));
        public static string LogInErrorManageFactors => AppSession.AppResources.GetString(nameof(LogInErrorManageFactors));
        public static string LoginCta => AppSession.AppResources.GetString(nameof(LoginCta));
        /// <summary>
        /// The OtherPayments properties come in pairs, a Title and a StepsTitle for each prefix,
        /// and each half is a separate resource entry that must exist on its own.
        /// </summary>
        public static string OtherPaymentsCashMoneygramStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCashMoneygramStepsTitle));
        public static string OtherPaymentsCashMoneygramTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCashMoneygramTitle));
        public static string OtherPaymentsCashWUStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCashWUStepsTitle));
        public static string OtherPaymentsCashWUTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCashWUTitle));
        public static string OtherPaymentsCreditMoneygramStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCreditMoneygramStepsTitle));
        public static string OtherPaymentsCreditMoneygramTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCreditMoneygramTitle));
        public static string OtherPaymentsCreditWUStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCreditWUStepsTitle));
        public static string OtherPaymentsCreditWUTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsCreditWUTitle));
        public static string OtherPaymentsMailStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsMailStepsTitle));
        public static string OtherPaymentsMailTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsMailTitle));
        public static string OtherPaymentsOverviewStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsOverviewStepsTitle));
        public static string OtherPaymentsOverviewTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsOverviewTitle));
        public static string OtherPaymentsPhoneStepsTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsPhoneStepsTitle));
        public static string OtherPaymentsPhoneTitle => AppSession.AppResources.GetString(nameof(OtherPaymentsPhoneTitle));
        public static string SettingsItemNotificationsAndAlerts => AppSession.AppResources.GetString(nameof(SettingsItemNotificationsAndAlerts));
        /// <summary>
        /// The SpeedPay body and title are separate entries read one at a time, so showing both
        /// makes two GetString calls.
        /// </summary>
        public static string SpeedPayUseGmWebsiteBody => AppSession.AppResources.GetString(nameof(SpeedPayUseGmWebsiteBody));
        public static string SpeedPayUseGmWebsiteTitle => AppSession.AppResources.GetString(nameof(SpeedPayUseGmWebsiteTitle));
        /// <summary>
        /// The key keeps the mixed case of the name, StepIDENTITY_VERIFICATION, because nameof
        /// copies the identifier unchanged.
        /// </summary>
        public static string StepIDENTITY_VERIFICATION => AppSession.AppResources.GetString(nameof(StepIDENTITY_VERIFICATION));
        public static string WelcomeTagLine => AppSession.AppResources.GetString(nameof(WelcomeTagLine));

        /// <summary>
        /// Passes the key straight through without checking it, so a null, empty or misspelled key
        /// gets whatever GetString returns for it. Callers that use named constants, such as those
        /// in StringKeys, spell each key in one place. Unlike the properties, renaming this method
        /// changes no key.
        /// </summary>
        public static string StringValueFor(string key) => AppSession.AppResources.GetString(key);
    }
}
