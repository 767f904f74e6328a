/*
 * Lists the user actions and screen events the app reports to analytics, one enum member each,
 * with the target services read from each member's own attribute. All 154 members carry the same
 * attribute value, AdobeAppCenter, so as written every event goes to the same pair of services. A
 * screen's actions sit next to each other, but the groups are not in strict name order:
 * ManageMyMfa comes before ManageMyAccount, and ten prefix-less members follow UpdateContactInfo.
 * With implicit numbering the first member is 0 and the last,
 * UnsubscribedAccountStatusEmailNotificationEnabled, is 153.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Each member is named Screen_Action, and most screen prefixes match a member of
    /// AnalyticsState. Every member carries its own AnalyticsService attribute, so the target
    /// services can differ per event. Values are implicit, so inserting or reordering members
    /// changes the number of every later member; append new events at the end if numbers are stored
    /// or compared anywhere.
    /// </summary>
    public enum AnalyticsEvent
    {
        /// <summary>
        /// AdobeAppCenter sets both the Adobe and AppCenter bits, so this event goes to both
        /// services. A new member without the attribute gets no service from this enum.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoLinkAccountConfirmation_RemindLater,
        /// <summary>
        /// Cancel is 1, one after RemindLater at 0; the five AutoLinkAccountConfirmation members
        /// take 0 through 4.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoLinkAccountConfirmation_Cancel,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoLinkAccountConfirmation_Submit,
        /// <summary>
        /// The paperless toggle is two members, Off at 3 and On at 4, rather than one event with a
        /// value, so the direction is known from the member alone.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoLinkAccountConfirmation_ToggleAllPaperlessOff,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoLinkAccountConfirmation_ToggleAllPaperlessOn,
        /// <summary>
        /// The AmountToPay events are tagged once per choice of amount, so each choice is counted
        /// separately.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayAmountToPay_OtherAmount,
        /// <summary>
        /// This is 6. The three AutoPayAmountToPay choices run 5 to 7, and MakePaymentAmountToPay
        /// repeats the same three choices at 78 to 80 as separate members, so autopay and one-off
        /// payment choices never share a value.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayAmountToPay_PastDueAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayAmountToPay_TotalDueAmount,
        /// <summary>
        /// This is 8. AutoPayConfirmation has only this member, while the MakePayment and
        /// PayWithPoints confirmation groups each also have BackToDashboard.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayConfirmation_GoPaperless,
        /// <summary>
        /// AutoPayManage and AutoPaySetup (from 17) both have AmountToPay, PaymentFrequency,
        /// PaymentMethod and Save as distinct members; only AutoPaySetup adds PlanStartDate,
        /// Review, ReturnToDashboard, ScheduleAutoPay and TermsOfService.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayManage_AmountToPay,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayManage_PaymentFrequency,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayManage_PaymentMethod,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayManage_Save,
        /// <summary>
        /// The Methods prefix tags a tap on the list, while MethodsAdd and MethodsEdit tag the
        /// submit on the add or edit screen; the same four-member pattern is repeated for
        /// MakePaymentMethods (84 to 87) and PaymentTabMethods (110 to 113).
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayMethods_AddNew,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayMethods_Edit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayMethodsAdd_Submit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPayMethodsEdit_Submit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_AmountToPay,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_PaymentFrequency,
        /// <summary>
        /// PlanStartDate (19) exists only under AutoPaySetup; MakePaymentSetup has PaymentDate (94)
        /// in its place.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_PlanStartDate,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_PaymentMethod,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_ReturnToDashboard,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_Review,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_Save,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_ScheduleAutoPay,
        /// <summary>
        /// This is 25, the last AutoPay member; the Dashboard event after it is 26.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        AutoPaySetup_TermsOfService,
        /// <summary>
        /// This is raised from the dashboard, not from a user tap, unlike most of the events here.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Dashboard_RecurringPaymentAmountWarningNotified,
        /// <summary>
        /// DataSharing_OptIn (27) and Profile_DataSharing (138) both mention data sharing but are
        /// separate values under separate prefixes.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        DataSharing_OptIn,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        DeleteProfile_CancelDelete,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        DeleteProfile_ConfirmDelete,
        /// <summary>
        /// This is 30. DialogOptionResult has this one member only.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        DialogOptionResult_Confirm,
        /// <summary>
        /// The Biometrics, Face and Touch login families track the same outcomes separately for
        /// each kind of sensor.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_BiometricsAuthenticated,
        /// <summary>
        /// The Login_ biometric members from 31 to 54 are interleaved with the password-login ones
        /// (LoginSubmit, RememberUserId, SubmitAuthenticated, SubmitFailed) rather than kept in one
        /// block per sensor.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_BiometricsCanceled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_BiometricsFailed,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_BiometricsSettings,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_BiometricsSubmit,
        /// <summary>
        /// Each sensor has its own Enable member, EnableBiometrics, EnableFaceId and EnableTouchId
        /// at 36 to 38, separate from its Authenticated, Failed and cancel outcomes.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_EnableBiometrics,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_EnableFaceId,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_EnableTouchId,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_FaceAuthenticated,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_FaceFailed,
        /// <summary>
        /// Face and Touch use Cancel (FaceIdCancel at 41, TouchIdCancel at 52), but
        /// Login_BiometricsCanceled at 32 uses Canceled, so the three families do not share one
        /// outcome suffix.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_FaceIdCancel,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_FaceIdSettings,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_FaceIdSubmit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_LoginSubmit,
        /// <summary>
        /// ReceivedChatbotRequest (45) and ReturnToChatbot (47) are the only Login members about
        /// the chatbot; RememberUserId (46) sits between them.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_ReceivedChatbotRequest,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_RememberUserId,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_ReturnToChatbot,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_SubmitAuthenticated,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_SubmitFailed,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_TouchAuthenticated,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_TouchFailed,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_TouchIdCancel,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_TouchIdSettings,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Login_TouchIdSubmit,
        /// <summary>
        /// LoginBiometrics, LoginFaceid and LoginTouchid each have AgreeToTerms and CancelTerms
        /// plus sensor outcomes. Their prefixes spell Faceid and Touchid, while the Login_ members
        /// spell FaceId and TouchId, so a case-sensitive match by name must use each exact
        /// spelling.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginBiometrics_AgreeToTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginBiometrics_BiometricsAuthenticated,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginBiometrics_BiometricsCanceled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginBiometrics_CancelTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginFaceid_AgreeToTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginFaceid_CancelTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginFaceid_FaceAuthenticated,
        /// <summary>
        /// This is 62, the end of the biometric families; the security-question members start at
        /// 63.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginFaceid_FaceCanceled,
        /// <summary>
        /// The LoginQuestions and LoginResetQuestions events cover the security-question steps of
        /// login.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginQuestions_CancelQuestionAnswers,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginQuestions_FailedQuestionAnswers,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginQuestions_RememberDevice,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginQuestions_ResetQuestionAnswers,
        /// <summary>
        /// This is 67. The LoginQuestions members run 63 to 67 and include RememberDevice at 65.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginQuestions_SubmitQuestionAnswers,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestions_CancelReset,
        /// <summary>
        /// The three SelectQuestion members match three separate question slots on the reset
        /// screen.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestions_SelectQuestion1,
        /// <summary>
        /// Question slots two and three are 70 and 71. LoginResetQuestionsAnswer_SelectQuestion at
        /// 73 carries no slot number and has a different prefix.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestions_SelectQuestion2,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestions_SelectQuestion3,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestions_SubmitReset,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginResetQuestionsAnswer_SelectQuestion,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginTouchid_AgreeToTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginTouchid_CancelTerms,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginTouchid_TouchAuthenticated,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        LoginTouchid_TouchCanceled,
        /// <summary>
        /// This is 78. Only AutoPay and MakePayment have these three AmountToPay choices;
        /// PayWithPointsAmount has its own choices at 116 to 118, with MaxAmount in place of the
        /// due amounts.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentAmountToPay_OtherAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentAmountToPay_PastDueAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentAmountToPay_TotalDueAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentConfirmation_BackToDashboard,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentConfirmation_GoPaperless,
        /// <summary>
        /// MakePaymentDashboard_MakePayment (83) and MakePaymentPaymentTab_MakePayment (88) share
        /// the action name but differ in prefix; PayWithPoints does the same with its Dashboard
        /// (121) and PayTab (122) members.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentDashboard_MakePayment,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentMethods_AddNew,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentMethods_Edit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentMethodsAdd_Submit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentMethodsEdit_Submit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentPaymentTab_MakePayment,
        /// <summary>
        /// ChangeEmail (89) is the only MakePaymentReview member not about submitting or the terms
        /// checkbox.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentReview_ChangeEmail,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentReview_SubmitPayment,
        /// <summary>
        /// The TermsCheckedOn and TermsCheckedOff pair records both directions of the checkbox
        /// toggle.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentReview_TermsCheckedOff,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentReview_TermsCheckedOn,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentSetup_AmountToPay,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentSetup_PaymentDate,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentSetup_PaymentMethod,
        /// <summary>
        /// This is 96, the last MakePayment member; ManageMyMfa follows at 97.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        MakePaymentSetup_ReviewPayment,
        /// <summary>
        /// ManageMyMfa (97 to 100) is placed before ManageMyAccount (101 to 105). Sorting these
        /// groups by name would shift their values.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyMfa_DeleteSmsMfa,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyMfa_GoToManageMfa,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyMfa_GoToAddSmsMfa,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyMfa_GoToDeleteSmsMfa,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyAccount_GoToDeleteProfile,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyAccount_SubmitPasswordUpdate,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyAccount_ToggleConfirmPasswordVisibility,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyAccount_ToggleCurrentPasswordVisibility,
        /// <summary>
        /// This is 105. Each of the three password-visibility toggles has a single member, with no
        /// on/off pair.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        ManageMyAccount_ToggleNewPasswordVisibility,
        /// <summary>
        /// The Navigation_AppOpenedFrom events record which kind of incoming link opened the app.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Navigation_AppOpenedFromLoginUrl,
        /// <summary>
        /// The four link kinds take 106 to 109. A new kind of link inserted here would move every
        /// later member, starting with PaymentTabMethods_AddNew at 110.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Navigation_AppOpenedFromPaymentUrl,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Navigation_AppOpenedFromRefundUrl,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Navigation_AppOpenedFromShortUrl,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PaymentTabMethods_AddNew,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PaymentTabMethods_Edit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PaymentTabMethodsAdd_Submit,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PaymentTabMethodsEdit_Submit,
        /// <summary>
        /// PayWithPoints_Amount and PayWithPoints_Redeem (114, 115) use the bare PayWithPoints
        /// prefix, while the groups after them add Amount, Confirmation, Dashboard, PayTab or
        /// Review to it.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPoints_Amount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPoints_Redeem,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsAmount_ConfirmAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsAmount_MaxAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsAmount_OtherAmount,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsConfirmation_BackToDashboard,
        /// <summary>
        /// This is 120. GoPaperless exists under three Confirmation prefixes: AutoPay at 8,
        /// MakePayment at 82 and PayWithPoints here.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsConfirmation_GoPaperless,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsDashboard_PayWithPoints,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsPayTab_PayWithPoints,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PayWithPointsReview_Submit,
        /// <summary>
        /// The Subscribe and Unsubscribe events come in pairs for each channel and topic, so the
        /// two directions can be counted separately.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_AccountNotificationSmsSubscribe,
        /// <summary>
        /// The channel (Sms or Email) and the topic are both part of the member name, so each
        /// subscription switch takes two members; the PreferenceCenter block holds six such pairs
        /// from 124 to 135.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_AccountNotificationSmsUnsubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_LatePaymentEmailSubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_LatePaymentEmailUnsubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_LatePaymentSmsSubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_LatePaymentSmsUnsubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_OffersEmailSubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_OffersEmailUnsubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_PaymentReminderEmailSubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_PaymentReminderEmailUnsubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_PaymentReminderSmsSubscribe,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_PaymentReminderSmsUnsubscribe,
        /// <summary>
        /// SmsDisclaimerAccept and SmsDisclaimerCancel (136, 137) close the PreferenceCenter group
        /// and are not a subscribe pair.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_SmsDisclaimerAccept,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        PreferenceCenter_SmsDisclaimerCancel,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Profile_DataSharing,
        /// <summary>
        /// This is 139. Statements has this one member.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        Statements_ShowStatementDetail,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UpdateContactInfo_ApplyToAllAccounts,
        /// <summary>
        /// Country and region each have their own member, 141 and 142, rather than sharing one
        /// event.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UpdateContactInfo_GoToAccountCountry,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UpdateContactInfo_GoToAccountGeoRegion,
        /// <summary>
        /// This is 143, the last member whose name has a Screen_Action underscore.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UpdateContactInfo_UpdateSubmit,
        /// <summary>
        /// From here to the end, the ten members have no underscore, so splitting the name at '_'
        /// gives a single part with no action. They come in Subscribed and Unsubscribed pairs with
        /// values 144 to 153.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        SubscribedPaymentDueEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UnsubscribedPaymentDueEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        SubscribedPastDueEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UnsubscribedPastDueEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        SubscribedDebitExpireEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UnsubscribedEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        SubscribedMyAccountUpdatesEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UnsubscribedMyAccountUpdatesEmailNotificationEnabled,
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        SubscribedAccountStatusEmailNotificationEnabled,
        /// <summary>
        /// This is 153, the last value. An event appended after it gets 154 and leaves every
        /// existing number unchanged.
        /// </summary>
        [Attributes.AnalyticsService(AnalyticsService.AdobeAppCenter)]
        UnsubscribedAccountStatusEmailNotificationEnabled
    }
}
