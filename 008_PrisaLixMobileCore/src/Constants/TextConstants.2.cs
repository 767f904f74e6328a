namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {

        #region Alerts

        #region Titles

        /// <summary>
        /// Each property is expression-bodied, so it runs its helper again on every read and caches
        /// nothing. Text read after a language change picks up whatever the helper returns at that
        /// moment; a caller that stores the value in a field keeps the old wording.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_AreYouSure => UserDialogHelper.GetConfirmTitle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_PurchaseQuote => UserDialogHelper.GetPurchaseQuoteTitle();

        /// <summary>
        /// This member lives in the Titles region but reads button wording through
        /// GetRedeemRewardsText. It is separate from Text_RedeemZalvaVex, which uses its own
        /// helper, so the two texts can differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Button_Redeem_ZalvaVex => UserDialogHelper.GetRedeemRewardsText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_FingerprintNotEnabled => UserDialogHelper.GetFingerprintNotEnabled();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_FaceNotEnabled => UserDialogHelper.GetFaceNotEnabled();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_TouchIDNotEnabled => UserDialogHelper.GetTouchIDNotEnabled();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_FaceIDNotEnabled => UserDialogHelper.GetFaceIDNotEnabled();

        /// <summary>
        /// This shares GetUnlinkAccount with ButtonText_UnlinkAccount, so the alert title and the
        /// button show the same text. Editing that helper changes both; give one of them its own
        /// helper if they need different wording.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_UnlinkAccount => UserDialogHelper.GetUnlinkAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_DeleteProfile => UserDialogHelper.GetConfirmDeleteProfile();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_DeleteAutoPay => UserDialogHelper.GetDeleteAutoPayTitle();
        #endregion

        #region Messages

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_DeleteProfile => UserDialogHelper.GetConfirmDeleteProfileMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_UnlinkAccount => UserDialogHelper.GetConfirmUnlinkAccountMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_AreYouSure => UserDialogHelper.GetConfirmMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_PurchaseQuote => UserDialogHelper.GetPurchaseQuoteMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_FingerprintNotEnabled => UserDialogHelper.GetFingerprintNotEnabledMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_FaceNotEnabled => UserDialogHelper.GetFaceNotEnabledMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_TouchIDNotEnabled => UserDialogHelper.GetTouchIDNotEnabledMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_FaceIDNotEnabled => UserDialogHelper.GetFaceIDNotEnabledMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_AskForBiometrics => UserDialogHelper.GetAskForBiometrics();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_AskForBiometricsWithEmailIdInput => UserDialogHelper.GetAskForBiometricsWithEmailIdInput();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_TurnOnPaperless => UserDialogHelper.GetTurnOnPaperless();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_TurnOffPaperless => UserDialogHelper.GetTurnOffPaperless();

        /// <summary>
        /// These delete and cancel entries sit with the messages but include titles. They call the
        /// underscore-named helpers, not the Get-prefixed ones used above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_DeletePayment => UserDialogHelper.Get_Alert_Title_DeletePayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_DeletePayment => UserDialogHelper.Get_Alert_Message_DeletePayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_DeleteBankAccount => UserDialogHelper.Get_Alert_Title_DeleteBankAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_DeletePaymentMethod => UserDialogHelper.Get_Alert_Message_DeletePaymentMethod();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_DeleteRecurringPayment => UserDialogHelper.Get_Alert_Message_DeleteRecurringPayment();


        /// <summary>
        /// A forced update and an optional update share this one title and differ only in the
        /// message below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Title_AppUpdate=> UserDialogHelper.Get_Alert_Title_AppUpdate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_ForcedAppUpdate =>  UserDialogHelper.Get_Alert_Message_ForcedAppUpdate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_OptionalAppUpdate =>  UserDialogHelper.Get_Alert_Message_OptionalAppUpdate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_CancelPayment => UserDialogHelper.Get_Alert_Message_CancelPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Alert_Message_VerifyPhone => UserDialogHelper.Get_Alert_Message_VerifyPhone();

        #endregion

        #endregion

        #region Button Text

        #region Top Navigation


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Continue => UserDialogHelper.GetContinue();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Close => UserDialogHelper.GetClose();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_RedeemDollars => UserDialogHelper.GetRedeemDollar();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_BackToDashboard => UserDialogHelper.GetBackToDashboard();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_FeedbackSurvey => UserDialogHelper.GetFeedbackSurvey();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ReviewPayment => UserDialogHelper.ButtonText_ReviewPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_SubmitPayment => UserDialogHelper.ButtonText_SubmitPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_DeletePayment => UserDialogHelper.Get_Button_DeletePayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Picker_Done => UserDialogHelper.ButtonText_Picker_Done();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AddAccount => UserDialogHelper.GetAddAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_EditAccount => UserDialogHelper.ButtonText_EditAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AddNewPaymentMethod => UserDialogHelper.ButtonText_AddNewPaymentMethod();
        #endregion

        #region Bottom Button
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_GoToLogin => UserDialogHelper.GetGoToLogin();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Login => UserDialogHelper.GetLogin();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_LoginWithTouchID => UserDialogHelper.GetLoginWithTouchID();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_LoginWithFaceID => UserDialogHelper.GetLoginWithFaceId();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_LoginWithBiometrics => UserDialogHelper.GetLoginWithBiometrics();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_LoginWithFace => UserDialogHelper.GetLoginWithFace();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Next => UserDialogHelper.GetNext();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Register => UserDialogHelper.GetRegister();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_BankruptMakePayment => UserDialogHelper.GetBankruptMakePayment();

        /// <summary>
        /// This is the only member here that reads a resource from Strings directly instead of
        /// going through UserDialogHelper. If the helper applies any per-read handling to its text,
        /// this caption does not get it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_PayNow => Strings.Button_PayNow;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ChatWithUs => UserDialogHelper.GetChatWithUs();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AddAPaymentMethod => UserDialogHelper.ButtonText_AddAPaymentMethod();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_RequestPayoffAmount => UserDialogHelper.ButtonText_RequestPayoffAmount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Recall_Brand => UserDialogHelper.Recall_CTA_Brand();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Recall_NHTSA => UserDialogHelper.Recall_CTA_NHTSA();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_CheckRecallInformation => UserDialogHelper.ButtonText_CheckRecallInformation();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ScheduleService => UserDialogHelper.ButtonText_ScheduleService();

        /// <summary>
        /// This uses the same helper as Alert_Title_UnlinkAccount, so the button and the alert
        /// title always match. ButtonText_UnlinkThisAccount has its own, separate helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_UnlinkAccount => UserDialogHelper.GetUnlinkAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_RegularPayment => UserDialogHelper.GetRegularPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_OvernightPayment => UserDialogHelper.GetOvernightPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AutomatedPhone => UserDialogHelper.GetAutomatedPhone();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AgentAssisted => UserDialogHelper.GetAgentAssisted();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_WesternUnion => UserDialogHelper.GetWesternUnion();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_MoneyGram => UserDialogHelper.GetMoneyGram();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AddEditAccount => UserDialogHelper.ButtonText_AddEditAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_DeleteAccount => UserDialogHelper.ButtonText_DeleteAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_SaveChanges => UserDialogHelper.ButtonText_SaveChanges();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_SetUp => UserDialogHelper.ButtonText_Setup();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Skip => UserDialogHelper.GetSkip();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ReturnToDashboard => UserDialogHelper.GetReturnToDashboard();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_GetStarted => UserDialogHelper.GetGetStarted();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_UnlinkThisAccount => UserDialogHelper.GetUnlinkThisAccount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Logout => UserDialogHelper.GetLogout();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ScheduleAutoPay => UserDialogHelper.GetScheduleAutoPayText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_UpdateAccount => UserDialogHelper.GetUpdateAccountText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_GoPaperless => UserDialogHelper.GetGoPaperLessText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_NoThanks => UserDialogHelper.GetNoThanksText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_UpdatePassword => UserDialogHelper.ButtonText_UpdatePassword();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_DeleteProfile => UserDialogHelper.GetDeleteProfileText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AgreeToTerms => UserDialogHelper.GetAgreeToTerms();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_PayoffForm => UserDialogHelper.GetPayOffFormText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_LeasePayoffForm => UserDialogHelper.GetLeasePayOffFormText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_DeleteAutoPay => UserDialogHelper.GetDeleteAutoPayText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ReadLess => UserDialogHelper.GetReadLess();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_ReadMore => UserDialogHelper.GetReadMore();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_Cancel => UserDialogHelper.GetCancel();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_DataShareOptIn => UserDialogHelper.GetDataShareOptIn(); 

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_SubmitRefund => UserDialogHelper.GetSubmitRefund();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_AddBankOrDebitInfo => UserDialogHelper.GetAddBankOrDebitInfo();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_SendCheckByMail => UserDialogHelper.GetSendCheckByMail();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ButtonText_RemindMeLater => UserDialogHelper.GetRemindMeLater();
        #endregion

        #region Payment History Print template        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_PaymentHistory => UserDialogHelper.GetPaymentHistoryTemplate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_CurrentDatePreamble => UserDialogHelper.GetAsOfDate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_AccountNumber => UserDialogHelper.GetAccountNumber();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_BeginningPrincipalBalance => UserDialogHelper.GetBeginningPrincipalBalance();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_ContractDate => UserDialogHelper.GetContractDate();

        /// <summary>
        /// Lease agreements use the lease date and term labels, not the contract date label. Both
        /// sets are exposed so the printout can pick one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_LeaseAgreementDate => UserDialogHelper.GetLeaseAgreementDate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_LeaseTerm => UserDialogHelper.GetLeaseTerm();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_EffectiveDate => UserDialogHelper.GetEffectiveDate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_Description => UserDialogHelper.GetDescription();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_PrincipalPaid => UserDialogHelper.GetPrincipalPaid();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_InterestPaid => UserDialogHelper.GetInterestPaid();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_LateFeesPaid => UserDialogHelper.GetLateFeesPaid();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_Amount => UserDialogHelper.GetAmount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PaymentHistoryPrintTemplate_Copyright => UserDialogHelper.GetCopyRight();

        #endregion

        #region Misc

        /// <summary>
        /// This calls the same helper as Text_Placeholder_EnterAmount, so both placeholders always
        /// show identical text. Change one independently only by pointing it at a different helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_EnterAmountEntry => UserDialogHelper.Text_Placeholder_EnterAmount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_AccountNumber => UserDialogHelper.Text_Placeholder_AccountNumber();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_AccountNickname => UserDialogHelper.Text_Placeholder_AccountNickname();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_RoutingNumber => UserDialogHelper.Text_Placeholder_RoutingNumber();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_EnterConfirmationEmail => UserDialogHelper.Text_Placeholder_EnterConfirmationEmail();

        /// <summary>
        /// This shares its helper with Text_Placeholder_EnterAmountEntry; see that member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_EnterAmount => UserDialogHelper.Text_Placeholder_EnterAmount();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_PaymentMethod => UserDialogHelper.GetPaymentMethodPlaceholder();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_PaymentDate => UserDialogHelper.GetPaymentDate();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_EmailId => UserDialogHelper.GetEmailId();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_Password => UserDialogHelper.GetPassword();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_NewPassword => UserDialogHelper.GetNewPassword();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_ConfirmPassword => UserDialogHelper.GetConfirmPassword();

        /// <summary>
        /// The short SSN placeholder comes from GetLast4SSN, and the full entry placeholder below
        /// comes from GetFullSSN. Keep them distinct, because the two fields take different inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_SSN => UserDialogHelper.GetLast4SSN();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_EnterSSN => UserDialogHelper.GetFullSSN();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_AddressOne => UserDialogHelper.GetAddressOne();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_AddressTwo => UserDialogHelper.GetAddressTwo();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_City => UserDialogHelper.GetCity();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_SelectState => UserDialogHelper.GetSelectState();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_SelectProvince => UserDialogHelper.GetSelectProvince();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_Country => UserDialogHelper.GetCountry();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_ZipPostal => UserDialogHelper.GetZipPostal();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_Home => UserDialogHelper.GetHome();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_Work => UserDialogHelper.GetWork();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_Cell => UserDialogHelper.GetCell();

        /// <summary>
        /// These two placeholders label the new-email field and its confirmation field. Each has
        /// its own helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_NewEmail1 => UserDialogHelper.GetNewEmail1();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_Placeholder_NewEmail2 => UserDialogHelper.GetNewEmail2();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_AutoLinkPaperlessBlurb => UserDialogHelper.Text_AutoLinkPaperlessBlurb();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_AutoLinkPaperlessUnavailableBlurb => UserDialogHelper.Text_AutoLinkPaperlessUnavailableBlurb();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_AutoLinkPaperlessSelectionHeading => UserDialogHelper.Text_AutoLinkPaperlessSelectionHeading();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
        public static string Text_PayWithPointsInfo => UserDialogHelper.Text_PayWithPointsInfo();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PayWithPointsSubTitle => UserDialogHelper.Text_PayWithPointsSubTitle();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PayWithPointsCaption => UserDialogHelper.Text_PayWithPointsCaption();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_AppVersionInfo => UserDialogHelper.Text_AppVersionInfo();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_MakeAPayment => UserDialogHelper.Text_MakeAPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_MakeADebitPayment => UserDialogHelper.Text_MakeADebitPayment();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PayWithBank => UserDialogHelper.Text_PayWithBank();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_NoFeeCaption => UserDialogHelper.Text_NoFeeCaption();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PayWithDebit => UserDialogHelper.Text_PayWithDebit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_AciPayFeeCaption => UserDialogHelper.Text_AciPayFeeCaption();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_APPHeading => UserDialogHelper.Text_APPHeading();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_APPText => UserDialogHelper.Text_APPText();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PaymentOptions => UserDialogHelper.Text_PaymentOptions();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_OtherPaymentOptions => UserDialogHelper.Text_OtherPaymentOptions();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_RedeemZalvaVex => UserDialogHelper.Text_RedeemZalvaVex();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_SetUpRecurring => UserDialogHelper.Text_SetUpRecurring();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_RecurringPayments => UserDialogHelper.Text_RecurringPayments();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PaymentTypesDisclaimer => UserDialogHelper.Text_PaymentTypesDisclaimer();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_DCLADisclaimer => UserDialogHelper.Text_DCLADisclaimer();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_DebitProcessingHeader => UserDialogHelper.Text_DebitProcessingHeader();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_DebitTransferFee => UserDialogHelper.Text_DebitTransferFee();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_PaymentDraftedMessage => UserDialogHelper.Text_PaymentDraftedMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_DebitContinueMessage => UserDialogHelper.Text_DebitContinueMessage();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Text_DebitContinueManageDebitCardsMessage => UserDialogHelper.Text_DebitContinueManageDebitCardsMessage();        
        #endregion
    }
}
