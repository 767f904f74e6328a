namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class CommonResources
    {
        public static string AutoPayAmountWarningMessage => AppSession.AppResources.GetString(nameof(AutoPayAmountWarningMessage));
        public static string AutoPayAmountWarningTitle => AppSession.AppResources.GetString(nameof(AutoPayAmountWarningTitle));
        public static string MFAMethodTitle => AppSession.AppResources.GetString(nameof(MFAMethodTitle));
        public static string MFA_SMS_Disclaimer_Body => AppSession.AppResources.GetString(nameof(MFA_SMS_Disclaimer_Body));
        public static string MFA_SMS_Disclaimer_Title => AppSession.AppResources.GetString(nameof(MFA_SMS_Disclaimer_Title));
        public static string RecallInformation_Bullet1 => AppSession.AppResources.GetString(nameof(RecallInformation_Bullet1));
        public static string RecallInformation_Bullet2 => AppSession.AppResources.GetString(nameof(RecallInformation_Bullet2));
        public static string RecallInformation_Title => AppSession.AppResources.GetString(nameof(RecallInformation_Title));
        public static string RecallInformation_View_RecallButton_Title => AppSession.AppResources.GetString(nameof(RecallInformation_View_RecallButton_Title));
        public static string Refund_Issued => AppSession.AppResources.GetString(nameof(Refund_Issued));
        public static string Refund_RequestInProgress => AppSession.AppResources.GetString(nameof(Refund_RequestInProgress));
        public static string Refund_RequestPending => AppSession.AppResources.GetString(nameof(Refund_RequestPending));
        public static string Refund_Title => AppSession.AppResources.GetString(nameof(Refund_Title));
        public static string Review_Payment_Policy_Lbl => AppSession.AppResources.GetString(nameof(Review_Payment_Policy_Lbl));
        public static string Review_Payment_Title => AppSession.AppResources.GetString(nameof(Review_Payment_Title));
        public static string Review_Scheduled_Payment_Title => AppSession.AppResources.GetString(nameof(Review_Scheduled_Payment_Title));
        public static string AccountNumberLabel => AppSession.AppResources.GetString(nameof(AccountNumberLabel));
        public static string BeginningPrincipalBalanceLabel => AppSession.AppResources.GetString(nameof(BeginningPrincipalBalanceLabel));
        public static string NoteDateLabel => AppSession.AppResources.GetString(nameof(NoteDateLabel));
        public static string OnboardingLoginText => AppSession.AppResources.GetString(nameof(OnboardingLoginText));
        public static string OnboardingNextText => AppSession.AppResources.GetString(nameof(OnboardingNextText));
        public static string OnboardingSkipToLoginText => AppSession.AppResources.GetString(nameof(OnboardingSkipToLoginText));
        public static string RegisterMyAccountButtonText => AppSession.AppResources.GetString(nameof(RegisterMyAccountButtonText));
        public static string TermInMonthsLabel => AppSession.AppResources.GetString(nameof(TermInMonthsLabel));
        public static string TransactionHistoryDetailAmountText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailAmountText));
        public static string TransactionHistoryDetailCheckNumberText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailCheckNumberText));
        public static string TransactionHistoryDetailDescriptionText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailDescriptionText));
        public static string TransactionHistoryDetailEffectiveDateText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailEffectiveDateText));
        public static string TransactionHistoryDetailPaidInterestText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidInterestText));
        public static string TransactionHistoryDetailPaidLateFeesText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidLateFeesText));
        public static string TransactionHistoryDetailPaidPrincipalText => AppSession.AppResources.GetString(nameof(TransactionHistoryDetailPaidPrincipalText));
    }
}
