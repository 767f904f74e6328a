/*
 * Supplies the app's dialog, button, placeholder and print-template wording as static read-only
 * properties. Almost every property forwards to a UserDialogHelper method, so callers never deal
 * with where the text comes from. Each property is expression-bodied, so the helper runs again on
 * every read and nothing is cached; a caller that keeps the returned string keeps it even if the
 * helper later returns something else. Titles, messages and button labels for one dialog are
 * separate properties, so a screen reads each one it needs.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {

        #region Alerts

        #region Titles

        /// <summary>
        /// Title half of the generic confirmation; the matching body text is
        /// Alert_Message_AreYouSure in the Messages region.
        /// </summary>
        public static string Alert_Title_AreYouSure => UserDialogHelper.GetConfirmTitle();

        /// <summary>
        /// Pairs with Alert_Message_PurchaseQuote; the two are read separately and the helper keeps
        /// them as distinct methods.
        /// </summary>
        public static string Alert_Title_PurchaseQuote => UserDialogHelper.GetPurchaseQuoteTitle();

        /// <summary>
        /// This member lives in the Titles region but reads button wording through
        /// GetRedeemRewardsText. It is separate from Text_RedeemZalvaVex, which uses its own
        /// helper, so the two texts can differ.
        /// </summary>
        public static string Alert_Button_Redeem_ZalvaVex => UserDialogHelper.GetRedeemRewardsText();

        /// <summary>
        /// Four "not enabled" titles for fingerprint, face, Touch ID and Face ID. Each has a
        /// message property with the same suffix below. Which one a screen uses is decided by the
        /// caller, not here.
        /// </summary>
        public static string Alert_Title_FingerprintNotEnabled => UserDialogHelper.GetFingerprintNotEnabled();

        public static string Alert_Title_FaceNotEnabled => UserDialogHelper.GetFaceNotEnabled();

        public static string Alert_Title_TouchIDNotEnabled => UserDialogHelper.GetTouchIDNotEnabled();

        public static string Alert_Title_FaceIDNotEnabled => UserDialogHelper.GetFaceIDNotEnabled();

        /// <summary>
        /// Calls the same helper method as ButtonText_UnlinkAccount, so the dialog title and that
        /// button always show identical text. Editing GetUnlinkAccount changes both.
        /// ButtonText_UnlinkThisAccount uses a different helper.
        /// </summary>
        public static string Alert_Title_UnlinkAccount => UserDialogHelper.GetUnlinkAccount();

        /// <summary>
        /// The title and Alert_Message_DeleteProfile come from two helper methods. The
        /// ButtonText_DeleteProfile label uses a third, GetDeleteProfileText, so the three can be
        /// worded independently.
        /// </summary>
        public static string Alert_Title_DeleteProfile => UserDialogHelper.GetConfirmDeleteProfile();

        /// <summary>
        /// The delete-autopay title and the ButtonText_DeleteAutoPay label are read through
        /// different helper methods, GetDeleteAutoPayTitle and GetDeleteAutoPayText.
        /// </summary>
        public static string Alert_Title_DeleteAutoPay => UserDialogHelper.GetDeleteAutoPayTitle();
        #endregion

        #region Messages

        public static string Alert_Message_DeleteProfile => UserDialogHelper.GetConfirmDeleteProfileMessage();

        public static string Alert_Message_UnlinkAccount => UserDialogHelper.GetConfirmUnlinkAccountMessage();

        public static string Alert_Message_AreYouSure => UserDialogHelper.GetConfirmMessage();

        public static string Alert_Message_PurchaseQuote => UserDialogHelper.GetPurchaseQuoteMessage();

        public static string Alert_Message_FingerprintNotEnabled => UserDialogHelper.GetFingerprintNotEnabledMessage();

        public static string Alert_Message_FaceNotEnabled => UserDialogHelper.GetFaceNotEnabledMessage();

        public static string Alert_Message_TouchIDNotEnabled => UserDialogHelper.GetTouchIDNotEnabledMessage();

        public static string Alert_Message_FaceIDNotEnabled => UserDialogHelper.GetFaceIDNotEnabledMessage();

        /// <summary>
        /// Two biometric prompts. The second has its own helper,
        /// GetAskForBiometricsWithEmailIdInput, so its wording is separate from the plain prompt.
        /// </summary>
        public static string Alert_Message_AskForBiometrics => UserDialogHelper.GetAskForBiometrics();

        public static string Alert_Message_AskForBiometricsWithEmailIdInput => UserDialogHelper.GetAskForBiometricsWithEmailIdInput();

        /// <summary>
        /// The on and off paperless confirmations are separate helper calls, so each direction has
        /// its own message.
        /// </summary>
        public static string Alert_Message_TurnOnPaperless => UserDialogHelper.GetTurnOnPaperless();

        public static string Alert_Message_TurnOffPaperless => UserDialogHelper.GetTurnOffPaperless();

        /// <summary>
        /// Payment-deletion titles and messages are declared together here, and their helpers use
        /// the Get_Alert_ naming form. The property name and the helper name differ only by that
        /// prefix, which keeps a search for one finding the other.
        /// </summary>
        public static string Alert_Title_DeletePayment => UserDialogHelper.Get_Alert_Title_DeletePayment();

        public static string Alert_Message_DeletePayment => UserDialogHelper.Get_Alert_Message_DeletePayment();

        public static string Alert_Title_DeleteBankAccount => UserDialogHelper.Get_Alert_Title_DeleteBankAccount();

        public static string Alert_Message_DeletePaymentMethod => UserDialogHelper.Get_Alert_Message_DeletePaymentMethod();

        public static string Alert_Message_DeleteRecurringPayment => UserDialogHelper.Get_Alert_Message_DeleteRecurringPayment();


        /// <summary>
        /// One title serves both update dialogs; only the message differs between the forced and
        /// the optional case.
        /// </summary>
        public static string Alert_Title_AppUpdate=> UserDialogHelper.Get_Alert_Title_AppUpdate();

        public static string Alert_Message_ForcedAppUpdate =>  UserDialogHelper.Get_Alert_Message_ForcedAppUpdate();

        public static string Alert_Message_OptionalAppUpdate =>  UserDialogHelper.Get_Alert_Message_OptionalAppUpdate();

        public static string Alert_Message_CancelPayment => UserDialogHelper.Get_Alert_Message_CancelPayment();

        public static string Alert_Message_VerifyPhone => UserDialogHelper.Get_Alert_Message_VerifyPhone();

        #endregion

        #endregion

        #region Button Text

        #region Top Navigation


        /// <summary>
        /// General navigation labels. Several helpers here drop the Get prefix and reuse the
        /// property's own name, such as ButtonText_ReviewPayment.
        /// </summary>
        public static string ButtonText_Continue => UserDialogHelper.GetContinue();

        public static string ButtonText_Close => UserDialogHelper.GetClose();

        public static string ButtonText_RedeemDollars => UserDialogHelper.GetRedeemDollar();

        public static string ButtonText_BackToDashboard => UserDialogHelper.GetBackToDashboard();

        public static string ButtonText_FeedbackSurvey => UserDialogHelper.GetFeedbackSurvey();

        public static string ButtonText_ReviewPayment => UserDialogHelper.ButtonText_ReviewPayment();

        public static string ButtonText_SubmitPayment => UserDialogHelper.ButtonText_SubmitPayment();

        /// <summary>
        /// Button label for deleting a payment, read through Get_Button_DeletePayment. It is
        /// separate from the Alert_Title_DeletePayment and Alert_Message_DeletePayment dialog
        /// texts.
        /// </summary>
        public static string ButtonText_DeletePayment => UserDialogHelper.Get_Button_DeletePayment();

        public static string ButtonText_Picker_Done => UserDialogHelper.ButtonText_Picker_Done();

        public static string ButtonText_AddAccount => UserDialogHelper.GetAddAccount();

        public static string ButtonText_EditAccount => UserDialogHelper.ButtonText_EditAccount();

        public static string ButtonText_AddNewPaymentMethod => UserDialogHelper.ButtonText_AddNewPaymentMethod();
        #endregion

        #region Bottom Button
        /// <summary>
        /// Labels for full-width action buttons. Most map one-to-one onto a helper method.
        /// </summary>
        public static string ButtonText_GoToLogin => UserDialogHelper.GetGoToLogin();

        public static string ButtonText_Login => UserDialogHelper.GetLogin();

        /// <summary>
        /// Four login variants for Touch ID, Face ID, generic biometrics and face. They line up
        /// with the four "not enabled" alert pairs above.
        /// </summary>
        public static string ButtonText_LoginWithTouchID => UserDialogHelper.GetLoginWithTouchID();

        public static string ButtonText_LoginWithFaceID => UserDialogHelper.GetLoginWithFaceId();

        public static string ButtonText_LoginWithBiometrics => UserDialogHelper.GetLoginWithBiometrics();

        public static string ButtonText_LoginWithFace => UserDialogHelper.GetLoginWithFace();

        public static string ButtonText_Next => UserDialogHelper.GetNext();

        public static string ButtonText_Register => UserDialogHelper.GetRegister();

        public static string ButtonText_BankruptMakePayment => UserDialogHelper.GetBankruptMakePayment();

        /// <summary>
        /// Reads Strings.Button_PayNow directly instead of going through UserDialogHelper. Changes
        /// made in the helper do not reach this label.
        /// </summary>
        public static string ButtonText_PayNow => Strings.Button_PayNow;

        public static string ButtonText_ChatWithUs => UserDialogHelper.GetChatWithUs();

        public static string ButtonText_AddAPaymentMethod => UserDialogHelper.ButtonText_AddAPaymentMethod();

        public static string ButtonText_RequestPayoffAmount => UserDialogHelper.ButtonText_RequestPayoffAmount();

        /// <summary>
        /// The two recall call-to-action labels read Recall_CTA_Brand and Recall_CTA_NHTSA, whose
        /// names do not follow the ButtonText_ pattern.
        /// </summary>
        public static string ButtonText_Recall_Brand => UserDialogHelper.Recall_CTA_Brand();

        public static string ButtonText_Recall_NHTSA => UserDialogHelper.Recall_CTA_NHTSA();

        public static string ButtonText_CheckRecallInformation => UserDialogHelper.ButtonText_CheckRecallInformation();

        public static string ButtonText_ScheduleService => UserDialogHelper.ButtonText_ScheduleService();

        public static string ButtonText_UnlinkAccount => UserDialogHelper.GetUnlinkAccount();

        /// <summary>
        /// Labels for the payment channels offered to the user: regular, overnight, automated
        /// phone, agent-assisted, Western Union and MoneyGram. Each has its own helper.
        /// </summary>
        public static string ButtonText_RegularPayment => UserDialogHelper.GetRegularPayment();

        public static string ButtonText_OvernightPayment => UserDialogHelper.GetOvernightPayment();

        public static string ButtonText_AutomatedPhone => UserDialogHelper.GetAutomatedPhone();

        public static string ButtonText_AgentAssisted => UserDialogHelper.GetAgentAssisted();

        public static string ButtonText_WesternUnion => UserDialogHelper.GetWesternUnion();

        public static string ButtonText_MoneyGram => UserDialogHelper.GetMoneyGram();

        public static string ButtonText_AddEditAccount => UserDialogHelper.ButtonText_AddEditAccount();

        public static string ButtonText_DeleteAccount => UserDialogHelper.ButtonText_DeleteAccount();

        public static string ButtonText_SaveChanges => UserDialogHelper.ButtonText_SaveChanges();

        /// <summary>
        /// The property is ButtonText_SetUp but the helper is ButtonText_Setup. C# names are
        /// case-sensitive, so a rename must keep both spellings as they are.
        /// </summary>
        public static string ButtonText_SetUp => UserDialogHelper.ButtonText_Setup();

        public static string ButtonText_Skip => UserDialogHelper.GetSkip();

        public static string ButtonText_ReturnToDashboard => UserDialogHelper.GetReturnToDashboard();

        public static string ButtonText_GetStarted => UserDialogHelper.GetGetStarted();

        public static string ButtonText_UnlinkThisAccount => UserDialogHelper.GetUnlinkThisAccount();

        public static string ButtonText_Logout => UserDialogHelper.GetLogout();

        /// <summary>
        /// Helpers from here on mostly end in Text, for example GetScheduleAutoPayText and
        /// GetGoPaperLessText. Their casing has to match exactly when they are referenced.
        /// </summary>
        public static string ButtonText_ScheduleAutoPay => UserDialogHelper.GetScheduleAutoPayText();

        public static string ButtonText_UpdateAccount => UserDialogHelper.GetUpdateAccountText();

        public static string ButtonText_GoPaperless => UserDialogHelper.GetGoPaperLessText();

        public static string ButtonText_NoThanks => UserDialogHelper.GetNoThanksText();

        public static string ButtonText_UpdatePassword => UserDialogHelper.ButtonText_UpdatePassword();

        public static string ButtonText_DeleteProfile => UserDialogHelper.GetDeleteProfileText();

        public static string ButtonText_AgreeToTerms => UserDialogHelper.GetAgreeToTerms();

        /// <summary>
        /// Separate payoff-form labels for the loan and lease cases, read through two different
        /// helpers.
        /// </summary>
        public static string ButtonText_PayoffForm => UserDialogHelper.GetPayOffFormText();

        public static string ButtonText_LeasePayoffForm => UserDialogHelper.GetLeasePayOffFormText();

        public static string ButtonText_DeleteAutoPay => UserDialogHelper.GetDeleteAutoPayText();

        /// <summary>
        /// Read Less and Read More are distinct texts, so a toggle reads one or the other depending
        /// on its state.
        /// </summary>
        public static string ButtonText_ReadLess => UserDialogHelper.GetReadLess();

        public static string ButtonText_ReadMore => UserDialogHelper.GetReadMore();

        public static string ButtonText_Cancel => UserDialogHelper.GetCancel();

        public static string ButtonText_DataShareOptIn => UserDialogHelper.GetDataShareOptIn(); 

        #endregion

        /// <summary>
        /// These four refund and reminder labels sit inside Button Text but outside the Bottom
        /// Button region. The region markers only group the code and do not change behaviour.
        /// </summary>
        public static string ButtonText_SubmitRefund => UserDialogHelper.GetSubmitRefund();

        public static string ButtonText_AddBankOrDebitInfo => UserDialogHelper.GetAddBankOrDebitInfo();

        public static string ButtonText_SendCheckByMail => UserDialogHelper.GetSendCheckByMail();

        public static string ButtonText_RemindMeLater => UserDialogHelper.GetRemindMeLater();
        #endregion

        #region Payment History Print template        
        
        /// <summary>
        /// Labels used to build a printed payment history. Each heading is a separate property, so
        /// a template fills them one by one and reads each through its helper at the moment it is
        /// built.
        /// </summary>
        public static string PaymentHistoryPrintTemplate_PaymentHistory => UserDialogHelper.GetPaymentHistoryTemplate();

        /// <summary>
        /// The preamble placed before the current date comes from GetAsOfDate. The date value
        /// itself is not produced here.
        /// </summary>
        public static string PaymentHistoryPrintTemplate_CurrentDatePreamble => UserDialogHelper.GetAsOfDate();

        public static string PaymentHistoryPrintTemplate_AccountNumber => UserDialogHelper.GetAccountNumber();

        /// <summary>
        /// Contract date and lease agreement date, with lease term, are separate labels; which ones
        /// appear on a printout is left to the template code.
        /// </summary>
        public static string PaymentHistoryPrintTemplate_BeginningPrincipalBalance => UserDialogHelper.GetBeginningPrincipalBalance();

        public static string PaymentHistoryPrintTemplate_ContractDate => UserDialogHelper.GetContractDate();

        public static string PaymentHistoryPrintTemplate_LeaseAgreementDate => UserDialogHelper.GetLeaseAgreementDate();

        public static string PaymentHistoryPrintTemplate_LeaseTerm => UserDialogHelper.GetLeaseTerm();

        public static string PaymentHistoryPrintTemplate_EffectiveDate => UserDialogHelper.GetEffectiveDate();

        public static string PaymentHistoryPrintTemplate_Description => UserDialogHelper.GetDescription();

        /// <summary>
        /// Principal, interest and late fees paid are separate column labels, and the total column
        /// uses GetAmount.
        /// </summary>
        public static string PaymentHistoryPrintTemplate_PrincipalPaid => UserDialogHelper.GetPrincipalPaid();

        public static string PaymentHistoryPrintTemplate_InterestPaid => UserDialogHelper.GetInterestPaid();

        public static string PaymentHistoryPrintTemplate_LateFeesPaid => UserDialogHelper.GetLateFeesPaid();

        public static string PaymentHistoryPrintTemplate_Amount => UserDialogHelper.GetAmount();

        public static string PaymentHistoryPrintTemplate_Copyright => UserDialogHelper.GetCopyRight();

        #endregion

        #region Misc

        /// <summary>
        /// Both this property and Text_Placeholder_EnterAmount call Text_Placeholder_EnterAmount on
        /// the helper, so the two always return the same text.
        /// </summary>
        public static string Text_Placeholder_EnterAmountEntry => UserDialogHelper.Text_Placeholder_EnterAmount();

        public static string Text_Placeholder_AccountNumber => UserDialogHelper.Text_Placeholder_AccountNumber();

        public static string Text_Placeholder_AccountNickname => UserDialogHelper.Text_Placeholder_AccountNickname();

        public static string Text_Placeholder_RoutingNumber => UserDialogHelper.Text_Placeholder_RoutingNumber();

        public static string Text_Placeholder_EnterConfirmationEmail => UserDialogHelper.Text_Placeholder_EnterConfirmationEmail();

        public static string Text_Placeholder_EnterAmount => UserDialogHelper.Text_Placeholder_EnterAmount();

        public static string Text_Placeholder_PaymentMethod => UserDialogHelper.GetPaymentMethodPlaceholder();

        /// <summary>
        /// The payment-date placeholder comes from GetPaymentDate, a helper named without the
        /// Placeholder word.
        /// </summary>
        public static string Text_Placeholder_PaymentDate => UserDialogHelper.GetPaymentDate();

        public static string Text_Placeholder_EmailId => UserDialogHelper.GetEmailId();

        public static string Text_Placeholder_Password => UserDialogHelper.GetPassword();

        public static string Text_Placeholder_NewPassword => UserDialogHelper.GetNewPassword();

        public static string Text_Placeholder_ConfirmPassword => UserDialogHelper.GetConfirmPassword();

        /// <summary>
        /// Two SSN placeholders: the short form reads GetLast4SSN and the full form reads
        /// GetFullSSN. Callers choose by property name.
        /// </summary>
        public static string Text_Placeholder_SSN => UserDialogHelper.GetLast4SSN();

        public static string Text_Placeholder_EnterSSN => UserDialogHelper.GetFullSSN();

        public static string Text_Placeholder_AddressOne => UserDialogHelper.GetAddressOne();

        public static string Text_Placeholder_AddressTwo => UserDialogHelper.GetAddressTwo();

        public static string Text_Placeholder_City => UserDialogHelper.GetCity();

        /// <summary>
        /// State and province placeholders are separate properties, so an address form picks one or
        /// the other.
        /// </summary>
        public static string Text_Placeholder_SelectState => UserDialogHelper.GetSelectState();

        public static string Text_Placeholder_SelectProvince => UserDialogHelper.GetSelectProvince();

        public static string Text_Placeholder_Country => UserDialogHelper.GetCountry();

        public static string Text_Placeholder_ZipPostal => UserDialogHelper.GetZipPostal();

        public static string Text_Placeholder_Home => UserDialogHelper.GetHome();

        public static string Text_Placeholder_Work => UserDialogHelper.GetWork();

        public static string Text_Placeholder_Cell => UserDialogHelper.GetCell();

        /// <summary>
        /// Two new-email placeholders, one for each entry field of an email change.
        /// </summary>
        public static string Text_Placeholder_NewEmail1 => UserDialogHelper.GetNewEmail1();

        public static string Text_Placeholder_NewEmail2 => UserDialogHelper.GetNewEmail2();

        /// <summary>
        /// Auto-link paperless texts: one blurb for when the option is offered, one for when it is
        /// not, and a heading for the selection.
        /// </summary>
        public static string Text_AutoLinkPaperlessBlurb => UserDialogHelper.Text_AutoLinkPaperlessBlurb();

        public static string Text_AutoLinkPaperlessUnavailableBlurb => UserDialogHelper.Text_AutoLinkPaperlessUnavailableBlurb();

        public static string Text_AutoLinkPaperlessSelectionHeading => UserDialogHelper.Text_AutoLinkPaperlessSelectionHeading();

        /// <summary>
        /// Pay-with-points info, subtitle and caption are three separate texts, each read through
        /// its own helper.
        /// </summary>
        public static string Text_PayWithPointsInfo => UserDialogHelper.Text_PayWithPointsInfo();

        public static string Text_PayWithPointsSubTitle => UserDialogHelper.Text_PayWithPointsSubTitle();

        public static string Text_PayWithPointsCaption => UserDialogHelper.Text_PayWithPointsCaption();

        public static string Text_AppVersionInfo => UserDialogHelper.Text_AppVersionInfo();

        /// <summary>
        /// Payment-method texts: bank and debit each have a label, with NoFeeCaption and
        /// AciPayFeeCaption giving the fee wording shown beside them.
        /// </summary>
        public static string Text_MakeAPayment => UserDialogHelper.Text_MakeAPayment();

        public static string Text_MakeADebitPayment => UserDialogHelper.Text_MakeADebitPayment();

        public static string Text_PayWithBank => UserDialogHelper.Text_PayWithBank();

        public static string Text_NoFeeCaption => UserDialogHelper.Text_NoFeeCaption();

        public static string Text_PayWithDebit => UserDialogHelper.Text_PayWithDebit();

        public static string Text_AciPayFeeCaption => UserDialogHelper.Text_AciPayFeeCaption();

        public static string Text_APPHeading => UserDialogHelper.Text_APPHeading();

        public static string Text_APPText => UserDialogHelper.Text_APPText();

        public static string Text_PaymentOptions => UserDialogHelper.Text_PaymentOptions();

        public static string Text_OtherPaymentOptions => UserDialogHelper.Text_OtherPaymentOptions();

        /// <summary>
        /// Looks the text up by a string key on AppSession.AppResources instead of through
        /// UserDialogHelper. Because the key is a literal, renaming the resource entry is not
        /// caught at compile time.
        /// </summary>
        public static string Text_OtherPaymentsAlsoAccept => AppSession.AppResources.GetString("Text_OtherPaymentsAlsoAccept");

        public static string Text_RedeemZalvaVex => UserDialogHelper.Text_RedeemZalvaVex();

        /// <summary>
        /// Recurring-payment setup label and section text, read through two separate helpers.
        /// </summary>
        public static string Text_SetUpRecurring => UserDialogHelper.Text_SetUpRecurring();

        public static string Text_RecurringPayments => UserDialogHelper.Text_RecurringPayments();

        public static string Text_PaymentTypesDisclaimer => UserDialogHelper.Text_PaymentTypesDisclaimer();

        public static string Text_DCLADisclaimer => UserDialogHelper.Text_DCLADisclaimer();

        /// <summary>
        /// Debit-processing texts: header, transfer fee, drafted message and two continue messages.
        /// The last one has its own helper for the manage-debit-cards path.
        /// </summary>
        public static string Text_DebitProcessingHeader => UserDialogHelper.Text_DebitProcessingHeader();

        public static string Text_DebitTransferFee => UserDialogHelper.Text_DebitTransferFee();

        public static string Text_PaymentDraftedMessage => UserDialogHelper.Text_PaymentDraftedMessage();

        public static string Text_DebitContinueMessage => UserDialogHelper.Text_DebitContinueMessage();

        public static string Text_DebitContinueManageDebitCardsMessage => UserDialogHelper.Text_DebitContinueManageDebitCardsMessage();        
        #endregion
    }
}
