namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Screen names used as the prefix of the AnalyticsEvent member names.
    /// </summary>
    public enum AnalyticsState
    {
        AutoLinkAccountConfirmation,
        AutoPayConfirmation,
        AutoPayAmountToPay,
        AutoPayManage,
        AutoPayMethods,
        AutoPayMethodsAdd,
        AutoPayMethodsEdit,
        AutoPayReview,
        AutoPaySetup,
        Dashboard,
        DeleteProfile,
        Login,
        LoginBiometrics,
        LoginFaceid,
        LoginQuestions,
        LoginResetQuestions,
        LoginResetQuestionsAnswer,
        LoginTouchid,
        MakePaymentAmountToPay,
        MakePaymentConfirmation,
        MakePaymentDashboard,
        MakePaymentMethods,
        MakePaymentMethodsAdd,
        MakePaymentMethodsEdit,
        MakePaymentPaymentTab,
        MakePaymentReview,
        MakePaymentSetup,
        ManageMyAccount,
        Navigation,
        PaymentTab,
        PaymentTabMethods,
        PaymentTabMethodsAdd,
        PaymentTabMethodsEdit,
        PayoffQuote,
        PayWithPoints,
        PayWithPointsAmount,
        PayWithPointsConfirmation,
        PayWithPointsReview,
        PreferenceCenter,
        PreferenceCenterPhoneUpdate,
        PreferenceCenterSmsDisclaimer,
        ProfileTab,
        Statements,
        UpdateContactInformation
    }
}
