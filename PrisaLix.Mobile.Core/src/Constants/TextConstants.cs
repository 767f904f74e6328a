/*
 * Copies string values from PageResources into static get-only properties, grouped into
 * notification texts, login-check messages, tab and page titles, validation messages and alert
 * button labels. Each property's initializer runs once, as part of the type's static
 * initialization, which the runtime completes no later than the first read of any of these
 * properties. From then on, every getter returns the stored string and never reads PageResources
 * again. The class has no methods, so nothing here depends on call order beyond that one-time
 * setup. Each property name matches the PageResources member it reads, so a new text needs its
 * resource entry before a matching line can compile here.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        #region Notifications
        /// <summary>
        /// The notification texts are copied as they are, with no formatting or fallback. If
        /// PageResources yields null for one of them, this property stays null for the life of the
        /// process, so callers that concatenate or measure these strings must tolerate null
        /// themselves.
        /// </summary>
        public static string Notification_Button_ChatWithUs { get; } = PageResources.Notification_Button_ChatWithUs;
        public static string Notification_Button_ClickHere { get; } = PageResources.Notification_Button_ClickHere;
        /// <summary>
        /// There are three final-bill-due texts, two qualified by Webpay eligibility and one plain.
        /// Choosing among them is done outside this class, from whatever eligibility state the
        /// caller holds. These three are only independent read-only values.
        /// </summary>
        public static string Notification_FinalBillDueWebpayEligible { get; } = PageResources.Notification_FinalBillDueWebpayEligible;
        public static string Notification_FinalBillDueWebpayIneligible { get; } = PageResources.Notification_FinalBillDueWebpayIneligible;
        public static string Notification_FinalBillDue { get; } = PageResources.Notification_FinalBillDue;
        /// <summary>
        /// Like the other properties, this is evaluated when the class is first initialized, not
        /// when the resend happens. A text that should reflect later state cannot be produced by
        /// this property. Build it at the call site instead.
        /// </summary>
        public static string Notification_Text_ResendMfaSuccess { get; } = PageResources.Notification_Text_ResendMfaSuccess;
        #endregion

        #region Login Attempts
        /// <summary>
        /// These three texts come from resources whose key names begin with TextCheck_. The key on
        /// the right must stay spelled exactly as written, including Attemps below, because the
        /// property name and the resource member name are matched by the compiler, not by lookup at
        /// run time.
        /// </summary>
        public static string TextCheck_ProfileDisabled { get; } = PageResources.TextCheck_ProfileDisabled;
        public static string TextCheck_ProfileLocked { get; } = PageResources.TextCheck_ProfileLocked;
        /// <summary>
        /// A rename on the resource side without the same rename here stops the build instead of
        /// failing silently at run time, because PageResources is referenced as a compiled member.
        /// That holds for every line in this class.
        /// </summary>
        public static string TextCheck_LoginAttempsResponse { get; } = PageResources.TextCheck_LoginAttempsResponse;
        #endregion

        #region Tabs
        /// <summary>
        /// Tab titles form a set of four read-only strings. Adding a tab means adding both a
        /// resource entry and a property here. Nothing in this class enumerates the tabs, so no
        /// other list needs updating from this file.
        /// </summary>
        public static string TabTitle_Dashboard { get; } = PageResources.TabTitle_Dashboard;
        public static string TabTitle_Payments { get; } = PageResources.TabTitle_Payments;
        public static string TabTitle_Profile { get; } = PageResources.TabTitle_Profile;
        public static string TabTitle_Support { get; } = PageResources.TabTitle_Support;
        #endregion

        #region Page titles
        /// <summary>
        /// The page titles run in the same textual order as the static initializers. That order
        /// matters only if a PageResources getter throws. If one does, the runtime wraps the error
        /// in a TypeInitializationException, and every later read of any property in this class
        /// throws as well, not just this region.
        /// </summary>
        public static string PageTitles_TransactionHistory { get; } = PageResources.PageTitles_TransactionHistory;
        public static string PageTitles_Login { get; } = PageResources.PageTitles_Login;
        public static string PageTitles_WebView { get; } = PageResources.PageTitles_WebView;
        public static string PageTitles_Dashboard { get; } = PageResources.PageTitles_Dashboard;
        /// <summary>
        /// This name uses the singular prefix PageTitle_ while its neighbours use PageTitles_. The
        /// property name still mirrors the resource key exactly, so changing the prefix on one side
        /// alone breaks compilation.
        /// </summary>
        public static string PageTitle_DocumentForms { get; } = PageResources.PageTitle_DocumentForms;
        public static string PageTitles_Support { get; } = PageResources.PageTitles_Support;
        public static string PageTitles_Profile { get; } = PageResources.PageTitles_Profile;
        public static string PageTitles_PaymentMethods { get; } = PageResources.PageTitles_PaymentMethods;
        public static string PageTitles_ReviewPayment { get; } = PageResources.PageTitles_ReviewPayment;
        public static string PageTitles_AddBankAccount { get; } = PageResources.PageTitles_AddBankAccount;
        public static string PageTitles_EditBankAccount { get; } = PageResources.PageTitles_EditBankAccount;
        public static string PageTitles_AddPaymentMethod { get; } = PageResources.PageTitles_AddPaymentMethod;
        public static string PageTitles_EditPaymentMethod { get; } = PageResources.PageTitles_EditPaymentMethod;
        public static string PageTitles_AmountToPay { get; } = PageResources.PageTitles_AmountToPay;
        public static string PageTitles_PayNow { get; } = PageResources.PageTitles_PayNow;
        public static string PageTitles_MakePayment { get; } = PageResources.PageTitles_MakePayment;
        public static string PageTitles_PaymentConfirmation { get; } = PageResources.PageTitles_PaymentConfirmation;
        public static string PageTitles_PaymentType { get; } = PageResources.PageTitles_PaymentType;
        public static string PageTitles_PaymentHistory { get; } = PageResources.PageTitles_PaymentHistory;
        public static string PageTitles_FullPaymentHistory { get; } = PageResources.PageTitles_FullPaymentHistory;
        public static string PageTitles_PaymentDetails { get; } = PageResources.PageTitles_PaymentDetails;
        /// <summary>
        /// This is a separate resource from PageTitles_PaymentDetails above, not a lower-cased copy
        /// made at run time. The two strings are stored independently, and a change to one does not
        /// affect the other.
        /// </summary>
        public static string PageTitles_PaymentDetails_Lower { get; } = PageResources.PageTitles_PaymentDetails_Lower;
        public static string PageTitles_DebitPayment { get; } = PageResources.PageTitles_DebitPayment;
        public static string PageTitles_TermsAndConditions { get; } = PageResources.PageTitles_TermsAndConditions;
        /// <summary>
        /// The plain and Web variants of the terms title are two distinct resources. Which one a
        /// page shows is decided by its caller.
        /// </summary>
        public static string PageTitles_TermsAndConditionsWeb { get; } = PageResources.PageTitles_TermsAndConditionsWeb;
        public static string PageTitles_OnlinePrivacyPolicy { get; } = PageResources.PageTitles_OnlinePrivacyPolicy;
        public static string PageTitles_USPrivacyPolicy { get; } = PageResources.PageTitles_USPrivacyPolicy;
        public static string PageTitles_Security { get; } = PageResources.PageTitles_Security;
        public static string PageTitles_CaliforniaPrivacyRights { get; } = PageResources.PageTitles_CaliforniaPrivacyRights;
        public static string PageTitles_CaliforniaPrivacyPolicy { get; } = PageResources.PageTitles_CaliforniaPrivacyPolicy;
        public static string PageTitles_PrivacyAndSecurity { get; } = PageResources.PageTitles_PrivacyAndSecurity;
        public static string PageTitles_FAQs { get; } = PageResources.PageTitles_FAQs;
        public static string PageTitles_ContactUs { get; } = PageResources.PageTitles_ContactUs;
        public static string PageTitles_SecurityQuestions { get; } = PageResources.PageTitles_SecurityQuestions;
        public static string PageTitles_SetUpSecurityQuestions { get; } = PageResources.PageTitles_SetUpSecurityQuestions;
        public static string PageTitles_ResetSecurityQuestions { get; } = PageResources.PageTitles_ResetSecurityQuestions;
        public static string PageTitles_Statements { get; } = PageResources.PageTitles_Statements;
        public static string PageTitles_MyDealership { get; } = PageResources.PageTitles_MyDealership;
        public static string PageTitles_AccountType { get; } = PageResources.PageTitles_AccountType;
        public static string PageTitles_AutoLinkConfirmation { get; } = PageResources.PageTitles_AutoLinkConfirmation;
        public static string PageTitles_AutoPayFrequency { get; } = PageResources.PageTitles_AutoPayFrequency;
        public static string PageTitles_Paperless { get; } = PageResources.PageTitles_Paperless;
        /// <summary>
        /// TouchID, Fingerprint and FaceID are three separate titles. Selecting the one matching
        /// the device's biometric type happens outside this class, which simply holds all three
        /// values.
        /// </summary>
        public static string PageTitles_TouchID { get; } = PageResources.PageTitles_TouchID;
        public static string PageTitles_Fingerprint { get; } = PageResources.PageTitles_Fingerprint;
        public static string PageTitles_VehicleAccountDetails { get; } = PageResources.PageTitles_VehicleAccountDetails;
        public static string PageTitles_AccountDetails { get; } = PageResources.PageTitles_AccountDetails;
        public static string PageTitles_PhonePayment { get; } = PageResources.PageTitles_PhonePayment;
        public static string PageTitles_MailPayment { get; } = PageResources.PageTitles_MailPayment;
        public static string PageTitles_FaceID { get; } = PageResources.PageTitles_FaceID;
        /// <summary>
        /// The payoff and lease payoff titles are stored side by side as independent values.
        /// Nothing here relates one to the other.
        /// </summary>
        public static string PageTitles_PayoffAmount { get; } = PageResources.PageTitles_PayoffAmount;        
        public static string PageTitles_LeasePayoffAmount { get; } = PageResources.PageTitles_LeasePayoffAmount;
        public static string PageTitles_OptionalPayment { get; } = PageResources.PageTitles_OptionalPayment;
        /// <summary>
        /// The name is used as it stands and mirrors the resource key of the same name.
        /// </summary>
        public static string PageTitles_MyZalvaVex { get; } = PageResources.PageTitles_MyZalvaVex;
        public static string PageTitles_CashPayment { get; } = PageResources.PageTitles_CashPayment;
        public static string PageTitles_CreditPayment { get; } = PageResources.PageTitles_CreditPayment;
        public static string PageTitles_AutoPay { get; } = PageResources.PageTitles_AutoPay;
        public static string PageTitles_AutoPaySetUp { get; } = PageResources.PageTitles_AutoPaySetUp;
        public static string PageTitles_AutoPayEdit { get; } = PageResources.PageTitles_AutoPayEdit;
        public static string PageTitles_AutoPayReview { get; } = PageResources.PageTitles_AutoPayReview;
        public static string PageTitles_PaymentSchedule { get; } = PageResources.PageTitles_PaymentSchedule;
        public static string PageTitles_UpdateContactInfo { get; } = PageResources.PageTitles_UpdateContactInfo;
        public static string PageTitles_UpdateContactState { get; } = PageResources.PageTitles_UpdateContactState;
        public static string PageTitles_UpdateContactCountry { get; } = PageResources.PageTitles_UpdateContactCountry;
        public static string PageTitles_AddAccount { get; } = PageResources.PageTitles_AddAccount;
        public static string PageTitles_ManageAccount { get; } = PageResources.PageTitles_ManageAccount;
        public static string PageTitles_ManageProfile { get; } = PageResources.PageTitles_ManageProfile;
        public static string PageTitles_UpdatePassword { get; } = PageResources.PageTitles_UpdatePassword;
        public static string PageTitles_UpdateNotifications { get; } = PageResources.PageTitles_UpdateNotifications;
        public static string PageTitles_DeleteProfile { get; } = PageResources.PageTitles_DeleteProfile;
        public static string PageTitles_UpdateEmail { get; } = PageResources.PageTitles_UpdateEmail;
        public static string PageTitles_Offers { get; } = PageResources.PageTitles_Offers;
        public static string PageTitles_RecallInformation { get; } = PageResources.PageTitles_RecallInformation;
        public static string PageTitles_ScheduleService { get; } = PageResources.PageTitles_ScheduleService;
        public static string PageTitles_AddPhoneNumber { get; } = PageResources.PageTitles_AddPhoneNumber;
        public static string PageTitles_UpdatePhoneNumber { get; } = PageResources.PageTitles_UpdatePhoneNumber;
        public static string PageTitles_DataSharing { get; } = PageResources.PageTitles_DataSharing;
        public static string PageTitles_PayWithPoints { get; } = PageResources.PageTitles_PayWithPoints;
        public static string PageTitles_CustomerRefund { get; } = PageResources.PageTitles_CustomerRefund;
        /// <summary>
        /// This is the last page title. Titles in this region have no ordering requirement among
        /// themselves, so a new one can be added anywhere in the region.
        /// </summary>
        public static string PageTitles_GoPaperlessEnroll { get; } = PageResources.PageTitles_GoPaperlessEnroll;
        #endregion        

        #region Email adddress
        /// <summary>
        /// This email message lives in its own region, apart from the Email region further down,
        /// which holds ValidationText_InvalidEmailAddress. They are two different resources, and
        /// callers pick which one to display.
        /// </summary>
        public static string ValidationText_Invalid_EmailId { get; } = PageResources.ValidationText_Invalid_EmailId;
        #endregion

        #region Change Password
        /// <summary>
        /// Change-password messages are only texts. The rules they describe, such as emptiness,
        /// matching or content checks, are enforced by whatever validation code reads them. Editing
        /// a string here does not change any rule.
        /// </summary>
        public static string ValidationText_No_Password { get; } = PageResources.ValidationText_No_Password;
        public static string ValidationText_NoCurrentPassword { get; } = PageResources.ValidationText_NoCurrentPassword;
        public static string ValidationText_NoNewPassword { get; } = PageResources.ValidationText_NoNewPassword;
        public static string ValidationText_NoConfirmPassword { get; } = PageResources.ValidationText_NoConfirmPassword;
        public static string ValidationText_InvalidPassword { get; } = PageResources.ValidationText_InvalidPassword;
        public static string ValidationText_NoEmailIdInPassword { get; } = PageResources.ValidationText_NoEmailIdInPassword;
        /// <summary>
        /// The rule that the two entries must be equal is checked by the caller. This property
        /// supplies only the message shown when that check fails.
        /// </summary>
        public static string ValidationText_PasswordsMustMatch { get; } = PageResources.ValidationText_PasswordsMustMatch;
        #endregion

        #region Payment
        /// <summary>
        /// The two late-payment-date messages are split by the day counts in their names. The
        /// comparison that picks one of them is outside this class, so any change to that boundary
        /// has to be made there and reflected in these resource texts.
        /// </summary>
        public static string ValidationText_PaymentDateLateBy29LessDaysErrorMessage { get; } = PageResources.ValidationText_PaymentDateLateBy29LessDaysErrorMessage;
        public static string ValidationText_PaymentDateLateBy30MoreDaysErrorMessage { get; } = PageResources.ValidationText_PaymentDateLateBy30MoreDaysErrorMessage;
        /// <summary>
        /// The three points messages cover a missing entry, a negative entry and an entry above a
        /// limit. Any placeholder the resource text may contain is filled by the caller, because
        /// this property returns the raw string unchanged.
        /// </summary>
        public static string ValidationText_PointsNotEntered { get; } = PageResources.ValidationText_PointsNotEntered;
        public static string ValidationText_PointsLessThanZero { get; } = PageResources.ValidationText_PointsLessThanZero;
        public static string ValidationText_PointsMoreThanValue { get; } = PageResources.ValidationText_PointsMoreThanValue;
        public static string ValidationText_PaymentAmountNotEntered { get; } = PageResources.ValidationText_PaymentAmountNotEntered;
        /// <summary>
        /// The AmountEntered pair and the PaymentAmount pair are distinct resources for similar
        /// bounds, so they must not be treated as interchangeable. Callers choose the pair that
        /// suits their screen.
        /// </summary>
        public static string ValidationText_AmountEnteredLessThanValue { get; } = PageResources.ValidationText_AmountEnteredLessThanValue;
        public static string ValidationText_PaymentAmountLessThanValue { get; } = PageResources.ValidationText_PaymentAmountLessThanValue;
        /// <summary>
        /// The recurring minimum and the one-time minimum are separate messages, which lets each
        /// flow show its own wording for the same kind of check.
        /// </summary>
        public static string ValidationText_RecurringPaymentAmountLessThanMin { get; } = PageResources.ValidationText_RecurringPaymentAmountLessThanMin;
        public static string ValidationText_PaymentAmountLessThanMin { get; } = PageResources.ValidationText_PaymentAmountLessThanMin;
        public static string ValidationText_PaymentAmountLessThanAmountDue { get; } = PageResources.ValidationText_PaymentAmountLessThanAmountDue;
        public static string ValidationText_AmountEnteredMoreThanValue { get; } = PageResources.ValidationText_AmountEnteredMoreThanValue;
        public static string ValidationText_PaymentAmountMoreThanValue { get; } = PageResources.ValidationText_PaymentAmountMoreThanValue;
        /// <summary>
        /// This and the following payment messages close the Payment region. Each one is
        /// independent, and none is derived from another at run time.
        /// </summary>
        public static string ValidationText_InvalidFuturePaymentAmount { get; } = PageResources.ValidationText_InvalidFuturePaymentAmount;
        public static string ValidationText_PaymentMethodNotEntered { get; } = PageResources.ValidationText_PaymentMethodNotEntered;
        public static string ValidationText_PaymentDateNotEntered { get; } = PageResources.ValidationText_PaymentDateNotEntered;
        public static string ValidationText_PaymentDateIsPast { get; } = PageResources.ValidationText_PaymentDateIsPast;
        public static string ValidationText_PaymentMethodUnauthorized { get; } = PageResources.ValidationText_PaymentMethodUnauthorized;
        #endregion

        #region Email
        /// <summary>
        /// This region has a login-specific invalid-address message alongside a general one. The
        /// login screen and other forms can therefore word the same failure differently.
        /// </summary>
        public static string ValidationText_InvalidEmailAddress { get; } = PageResources.ValidationText_InvalidEmailAddress;
        public static string ValidationText_LoginInvalidEmailAddress { get; } = PageResources.ValidationText_LoginInvalidEmailAddress;
        public static string ValidationText_EmptyEmailAddress { get; } = PageResources.ValidationText_EmptyEmailAddress;
        public static string ValidationText_EmailAddressNoMatch { get; } = PageResources.ValidationText_EmailAddressNoMatch;
        /// <summary>
        /// These messages support a confirm-email flow with an empty case, a mismatch case and a
        /// missing-confirmation case. The comparison between the two entries happens outside this
        /// class.
        /// </summary>
        public static string ValidationText_ConfirmationEmailNotEntered { get; } = PageResources.ValidationText_ConfirmationEmailNotEntered;
        #endregion

        #region Registration
        /// <summary>
        /// Registration messages are stored as they are. The digit-count and numeric checks named
        /// by the next two properties belong to the validating code, not to these strings.
        /// </summary>
        public static string ValidationText_PleaseReadTerms { get; } = PageResources.ValidationText_PleaseReadTerms;
        public static string ValidationText_ProvideFourDigitsSocialSecurity { get; } = PageResources.ValidationText_ProvideFourDigitsSocialSecurity;
        public static string ValidationText_ProvideFourNumericDigits { get; } = PageResources.ValidationText_ProvideFourNumericDigits;
        /// <summary>
        /// This is a separate message for an empty entry, distinct from the two format messages
        /// above, so callers can report missing input apart from malformed input.
        /// </summary>
        public static string ValidationText_PleaseEnterSSN { get; } = PageResources.ValidationText_PleaseEnterSSN;
        #endregion

        #region Bank Accounts
        /// <summary>
        /// The bank account messages cover type, account number, routing number and nickname.
        /// Uniqueness of nicknames is checked elsewhere. This class holds only the texts.
        /// </summary>
        public static string ValidationText_InvalidAccountType { get; } = PageResources.ValidationText_InvalidAccountType;
        public static string ValidationText_InvalidAccountNumber { get; } = PageResources.ValidationText_InvalidAccountNumber;
        public static string ValidationText_InvalidRoutingNumber { get; } = PageResources.ValidationText_InvalidRoutingNumber;
        public static string ValidationText_InvalidNickname { get; } = PageResources.ValidationText_InvalidNickname;
        public static string ValidationText_InvalidNicknameNotUnique { get; } = PageResources.ValidationText_InvalidNicknameNotUnique;
        #endregion

        #region Address
        /// <summary>
        /// The general phone message and the Mfa-prefixed phone message are separate resources, so
        /// the two screens can word the same check differently.
        /// </summary>
        public static string ValidationText_InvalidPhoneNumber { get; } = PageResources.ValidationText_InvalidPhoneNumber;
        public static string ValidationText_Mfa_InvalidPhoneNumber { get; } = PageResources.ValidationText_Mfa_InvalidPhoneNumber;
        public static string ValidationText_CityNotEntered { get; } = PageResources.ValidationText_CityNotEntered;
        public static string ValidationText_StateNotEntered { get; } = PageResources.ValidationText_StateNotEntered;
        public static string ValidationText_CountryNotEntered { get; } = PageResources.ValidationText_CountryNotEntered;
        public static string ValidationText_ZipNotEntered { get; } = PageResources.ValidationText_ZipNotEntered;
        public static string ValidationText_AddressNotEntered { get; } = PageResources.ValidationText_AddressNotEntered;
        /// <summary>
        /// Separate messages exist for the two postal-code formats. Deciding which format applies
        /// is left to the caller.
        /// </summary>
        public static string ValidationText_InvalidZipCode { get; } = PageResources.ValidationText_InvalidZipCode;
        public static string ValidationText_InvalidCanadaZipCode { get; } = PageResources.ValidationText_InvalidCanadaZipCode;
        #endregion        

        #region Update Contact Info
        /// <summary>
        /// This is the only entry in its region and mirrors the resource key of the same name.
        /// </summary>
        public static string ValidationText_CityKey { get; } = PageResources.ValidationText_CityKey;
        #endregion  
        
        #region Debit Payment Details
        /// <summary>
        /// The minimum and maximum messages for debit account numbers are separate, and the routing
        /// number has only a minimum message. The length limits themselves are not held here.
        /// </summary>
        public static string ValidationText_DebitAccountNumberMin { get; } = PageResources.ValidationText_DebitAccountNumberMin;
        public static string ValidationText_DebitAccountNumberMax { get; } = PageResources.ValidationText_DebitAccountNumberMax;
        public static string ValidationText_DebitRoutingMin { get; } = PageResources.ValidationText_DebitRoutingMin;
        #endregion

        #region Support
        /// <summary>
        /// The cell-number message for the support screen is separate from the phone messages in
        /// the Address region.
        /// </summary>
        public static string ValidationText_InvalidCellNumber { get; } = PageResources.ValidationText_InvalidCellNumber;
        #endregion

        #region Alert
        /// <summary>
        /// Alert button labels are plain strings returned as stored. Dialog code passes them as
        /// button captions, so changing a resource changes every dialog that uses it, after the
        /// next start of the process.
        /// </summary>
        public static string Alert_Button_Ok { get; } = PageResources.Alert_Button_Ok;
        public static string Alert_Button_Yes { get; } = PageResources.Alert_Button_Yes;
        public static string Alert_Button_Clear { get; } = PageResources.Alert_Button_Clear;
        public static string Alert_Button_Retry { get; } = PageResources.Alert_Button_Retry;
        public static string Alert_Button_Cancel { get; } = PageResources.Alert_Button_Cancel;
        public static string Alert_Button_Close { get; } = PageResources.Alert_Button_Close;
        public static string Alert_Button_Allow { get; } = PageResources.Alert_Button_Allow;
        public static string Alert_Button_DoNotAllow { get; } = PageResources.Alert_Button_DoNotAllow;
        public static string Alert_Button_Delete { get; } = PageResources.Alert_Button_Delete;
        /// <summary>
        /// The general delete label and the payment-specific one are separate resources, so one can
        /// be reworded without affecting the other.
        /// </summary>
        public static string Alert_Button_DeletePayment { get; } = PageResources.Alert_Button_DeletePayment;
        public static string Alert_Button_Confirm { get; } = PageResources.Alert_Button_Confirm;
        public static string Alert_Button_PayNowConfirm { get; } = PageResources.Alert_Button_PayNowConfirm;
        public static string Alert_Button_Settings { get; } = PageResources.Alert_Button_Settings;
        public static string Alert_Button_IAgree { get; } = PageResources.Alert_Button_IAgree;
        public static string Alert_Button_Continue { get; } = PageResources.Alert_Button_Continue;
        /// <summary>
        /// This pair of labels works together in one choice between updating now and later. Which
        /// action each one triggers is decided by the dialog that shows them, not here.
        /// </summary>
        public static string Alert_Button_UpdateNow { get; } = PageResources.Alert_Button_UpdateNow;
        public static string Alert_Button_UpdateLater { get; } = PageResources.Alert_Button_UpdateLater;
        #endregion
    }
}
