/*
 * Exposes a large set of screen texts as static read-only properties. All but one read the app's
 * string resource store on every access, passing the property name through nameof as the key, so a
 * rename changes the key and the matching resource entry must be renamed too.
 * DeleteProfileInfoText is the exception: it returns a value from Constants.TextConstants and
 * never goes to the store. The grouping by screen comes from the names only; the order of the
 * properties has no effect.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class CommonResources
    {
        /// <summary>
        /// The autopay warning is split into a message key and a title key, and each is looked up
        /// separately every time it is read.
        /// </summary>
        public static string AutoPayAmountWarningMessage => AppSession.AppResources.GetString(nameof(AutoPayAmountWarningMessage));
        public static string AutoPayAmountWarningTitle => AppSession.AppResources.GetString(nameof(AutoPayAmountWarningTitle));
        /// <summary>
        /// MFAMethodTitle has no underscore while the MFA_SMS_Disclaimer keys do; since each key is
        /// the name itself, both styles must appear exactly so in the resource store.
        /// </summary>
        public static string MFAMethodTitle => AppSession.AppResources.GetString(nameof(MFAMethodTitle));
        public static string MFA_SMS_Disclaimer_Body => AppSession.AppResources.GetString(nameof(MFA_SMS_Disclaimer_Body));
        public static string MFA_SMS_Disclaimer_Title => AppSession.AppResources.GetString(nameof(MFA_SMS_Disclaimer_Title));
        /// <summary>
        /// The recall bullets are two fixed keys, one per bullet, so a third bullet would need a
        /// new property and a new resource entry.
        /// </summary>
        public static string RecallInformation_Bullet1 => AppSession.AppResources.GetString(nameof(RecallInformation_Bullet1));
        public static string RecallInformation_Bullet2 => AppSession.AppResources.GetString(nameof(RecallInformation_Bullet2));
        public static string RecallInformation_Title => AppSession.AppResources.GetString(nameof(RecallInformation_Title));
        public static string RecallInformation_View_RecallButton_Title => AppSession.AppResources.GetString(nameof(RecallInformation_View_RecallButton_Title));
        /// <summary>
        /// These three refund status texts are separate keys; nothing here chooses among them.
        /// </summary>
        public static string Refund_Issued => AppSession.AppResources.GetString(nameof(Refund_Issued));
        public static string Refund_RequestInProgress => AppSession.AppResources.GetString(nameof(Refund_RequestInProgress));
        public static string Refund_RequestPending => AppSession.AppResources.GetString(nameof(Refund_RequestPending));
        public static string Refund_Title => AppSession.AppResources.GetString(nameof(Refund_Title));
        public static string Review_Payment_Policy_Lbl => AppSession.AppResources.GetString(nameof(Review_Payment_Policy_Lbl));
        public static string Review_Payment_Title => AppSession.AppResources.GetString(nameof(Review_Payment_Title));
        /// <summary>
        /// Review_Payment_Title and Review_Scheduled_Payment_Title are different keys, so the two
        /// review titles can hold different texts.
        /// </summary>
        public static string Review_Scheduled_Payment_Title => AppSession.AppResources.GetString(nameof(Review_Scheduled_Payment_Title));
        /// <summary>
        /// These label keys carry no screen prefix, so a bare key such as NoteDateLabel gives the
        /// same text to any class that reads that name.
        /// </summary>
        public static string AccountNumberLabel => AppSession.AppResources.GetString(nameof(AccountNumberLabel));
        public static string BeginningPrincipalBalanceLabel => AppSession.AppResources.GetString(nameof(BeginningPrincipalBalanceLabel));
        public static string NoteDateLabel => AppSession.AppResources.GetString(nameof(NoteDateLabel));
        public static string OnboardingLoginText => AppSession.AppResources.GetString(nameof(OnboardingLoginText));
        public static string OnboardingNextText => AppSession.AppResources.GetString(nameof(OnboardingNextText));
        public static string OnboardingSkipToLoginText => AppSession.AppResources.GetString(nameof(OnboardingSkipToLoginText));
        public static string RegisterMyAccountButtonText => AppSession.AppResources.GetString(nameof(RegisterMyAccountButtonText));
        public static string TermInMonthsLabel => AppSession.AppResources.GetString(nameof(TermInMonthsLabel));
        /// <summary>
        /// The transaction detail texts follow one pattern, TransactionHistoryDetail plus the field
        /// plus Text, and the key is that full name, not the field alone.
        /// </summary>
        public static string TransactionHistoryDetailAmountText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailAmountText));
        public static string TransactionHistoryDetailCheckNumberText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailCheckNumberText));
        public static string TransactionHistoryDetailDescriptionText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailDescriptionText));
        public static string TransactionHistoryDetailEffectiveDateText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailEffectiveDateText));
        public static string TransactionHistoryDetailPaidInterestText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidInterestText));
        public static string TransactionHistoryDetailPaidLateFeesText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidLateFeesText));
        public static string TransactionHistoryDetailPaidPrincipalText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidPrincipalText));
        public static string SmsEnrollSuccessHeaderTitle => AppSession.AppResources.GetString(nameof(SmsEnrollSuccessHeaderTitle));
        public static string SmsEnrollSuccessContent => AppSession.AppResources.GetString(nameof(SmsEnrollSuccessContent));
        public static string ContinueFinalButtonText => AppSession.AppResources.GetString(nameof(ContinueFinalButtonText));
        public static string VerificationRemovedHeaderText => AppSession.AppResources.GetString(nameof(VerificationRemovedHeaderText));
        /// <summary>
        /// The ConfirmRemoveSms_ keys put an underscore after the prefix while the RemoveSms keys
        /// just below do not; the key is the name as written, so the two styles are not
        /// interchangeable.
        /// </summary>
        public static string ConfirmRemoveSms_CloseButtonLabel => AppSession.AppResources.GetString(nameof(ConfirmRemoveSms_CloseButtonLabel));
        public static string ConfirmRemoveSms_FutureMfaFactorMessage => AppSession.AppResources.GetString(nameof(ConfirmRemoveSms_FutureMfaFactorMessage));
        public static string ConfirmRemoveSms_FutureMfaByEmail => AppSession.AppResources.GetString(nameof(ConfirmRemoveSms_FutureMfaByEmail));
        public static string RemoveSmsLabelText => AppSession.AppResources.GetString(nameof(RemoveSmsLabelText));
        public static string RemoveSmsText => AppSession.AppResources.GetString(nameof(RemoveSmsText));
        public static string RemoveTextVerificationButtonTitle => AppSession.AppResources.GetString(nameof(RemoveTextVerificationButtonTitle));
        public static string SetupTextVerificationButtonTitle => AppSession.AppResources.GetString(nameof(SetupTextVerificationButtonTitle));
        public static string RemoveSmsMfa_CancelLabelText => AppSession.AppResources.GetString(nameof(RemoveSmsMfa_CancelLabelText));
        /// <summary>
        /// RefundMethods_ keys carry an underscore while AddRefundMethodButtonText and
        /// SendCheckButtonText do not, yet all are looked up the same way.
        /// </summary>
        public static string RefundMethods_ViewHeaderText => AppSession.AppResources.GetString(nameof(RefundMethods_ViewHeaderText));
        public static string RefundMethods_CopyLabelText => AppSession.AppResources.GetString(nameof(RefundMethods_CopyLabelText));
        public static string AddRefundMethodButtonText => AppSession.AppResources.GetString(nameof(AddRefundMethodButtonText));
        public static string SendCheckButtonText => AppSession.AppResources.GetString(nameof(SendCheckButtonText));
        public static string RecallInformation_ExitButtonText => AppSession.AppResources.GetString(nameof(RecallInformation_ExitButtonText));
        public static string PaymentHistoryHeaderText => AppSession.AppResources.GetString(nameof(PaymentHistoryHeaderText));
        public static string PrintPdfOfPayoffQuoteHistoryText => AppSession.AppResources.GetString(nameof(PrintPdfOfPayoffQuoteHistoryText));
        public static string EnterPhonePageTitle => AppSession.AppResources.GetString(nameof(EnterPhonePageTitle));
        public static string EnterPhoneText => AppSession.AppResources.GetString(nameof(EnterPhoneText));
        /// <summary>
        /// Each of the two SMS fallback choices has its own key, read fresh on every access.
        /// </summary>
        public static string SmsMfa_UseDifferentPhone => AppSession.AppResources.GetString(nameof(SmsMfa_UseDifferentPhone));
        public static string SmsMfa_UseEmail => AppSession.AppResources.GetString(nameof(SmsMfa_UseEmail));
        /// <summary>
        /// This is the only getter here that does not call GetString: it returns
        /// Constants.TextConstants.Text_DeleteProfileInfo, so its text is changed in that constant,
        /// not in the resource store.
        /// </summary>
        public static string DeleteProfileInfoText => Constants.TextConstants.Text_DeleteProfileInfo;
        /// <summary>
        /// From here on, each getter goes back to the resource store with its own name as the key.
        /// </summary>
        public static string EmailLabel => AppSession.AppResources.GetString(nameof(EmailLabel));
        public static string EmailPendingText => AppSession.AppResources.GetString(nameof(EmailPendingText));
        public static string ManageMyAccountCurrentPasswordHeaderText => AppSession.AppResources.GetString(nameof(ManageMyAccountCurrentPasswordHeaderText));
        public static string ManageMyAccountEmailHeaderIdProofingText => AppSession.AppResources.GetString(nameof(ManageMyAccountEmailHeaderIdProofingText));
        public static string ManageMyAccountNewPasswordHeaderText => AppSession.AppResources.GetString(nameof(ManageMyAccountNewPasswordHeaderText));
        /// <summary>
        /// This text is read from the store like any other; nothing here hides input.
        /// </summary>
        public static string ManageMyAccountPasswordHiddenInputText => AppSession.AppResources.GetString(nameof(ManageMyAccountPasswordHiddenInputText));
        public static string PhoneNumberLabel => AppSession.AppResources.GetString(nameof(PhoneNumberLabel));
    }
}
