/*
 * Supplies localized strings for the partial TextConstants class as static read-only properties,
 * each indexing one of four providers exposed by CultureResourceProvider (CurrentAccountProvider,
 * OnboardingProvider, PayWithPointsProvider, OtherProvider) with a fixed hyphenated key. Nothing
 * is cached here: every property read performs a fresh lookup, so callers such as the error
 * dictionaries, which build their notification items on each read, see whatever the provider
 * returns at that moment. Property names mostly mirror their keys with underscores in place of
 * hyphens, but several differ, so a key must be found by reading its literal, not derived from the
 * name.
 */
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        /// <summary>
        /// Deferment and refund notification strings read CurrentAccountProvider, so these keys
        /// must exist in that provider's resources rather than in OtherProvider's.
        /// </summary>
        public static string Notification_Title_Deferment => CultureResourceProvider.CurrentAccountProvider["Notification-Title-Deferment"];
        public static string Notification_Text_Deferment => CultureResourceProvider.CurrentAccountProvider["Notification-Text-Deferment"];

        public static string Notification_Title_Refund => CultureResourceProvider.CurrentAccountProvider["Notification-Title-Refund"];
        public static string Notification_Text_Refund => CultureResourceProvider.CurrentAccountProvider["Notification-Text-Refund"];

        /// <summary>
        /// The refund button label is the exception in this group: it reads OtherProvider, not
        /// CurrentAccountProvider, although it sits beside the refund notification texts.
        /// </summary>
        public static string Notification_Button_Refund => CultureResourceProvider.OtherProvider["Notification-Button-Refund"];

        /// <summary>
        /// Four refund-submitted success messages, one per key suffix (plain, Debit, ACH, Check);
        /// nothing in this class chooses between them, the caller picks the property.
        /// </summary>
        public static string Notification_Text_RefundSubmittedSuccess => CultureResourceProvider.CurrentAccountProvider["Notification-Text-RefundSubmittedSuccess"];
        public static string Notification_Text_RefundSubmittedDebitSuccess => CultureResourceProvider.CurrentAccountProvider["Notification-Text-RefundSubmittedDebitSuccess"];
        public static string Notification_Text_RefundSubmittedACHSuccess => CultureResourceProvider.CurrentAccountProvider["Notification-Text-RefundSubmittedACHSuccess"];
        public static string Notification_Text_RefundSubmittedCheckSuccess => CultureResourceProvider.CurrentAccountProvider["Notification-Text-RefundSubmittedCheckSuccess"];

        /// <summary>
        /// Onboarding strings all read OnboardingProvider; each topic has a Title and Description
        /// pair, with Welcome adding a second description and LoginUpdate adding a disclaimer.
        /// </summary>
        public static string Onboarding_Title_Welcome => CultureResourceProvider.OnboardingProvider["Onboarding-Title-Welcome"];
        public static string Onboarding_Description_Welcome => CultureResourceProvider.OnboardingProvider["Onboarding-Description-Welcome"];
        public static string Onboarding_Description2_Welcome => CultureResourceProvider.OnboardingProvider["Onboarding-Description2-Welcome"];
        public static string Onboarding_Title_Payments => CultureResourceProvider.OnboardingProvider["Onboarding-Title-Payments"];
        public static string Onboarding_Description_Payments => CultureResourceProvider.OnboardingProvider["Onboarding-Description-Payments"];
        public static string Onboarding_Title_AutoPay => CultureResourceProvider.OnboardingProvider["Onboarding-Title-AutoPay"];
        public static string Onboarding_Description_AutoPay => CultureResourceProvider.OnboardingProvider["Onboarding-Description-AutoPay"];
        public static string Onboarding_Title_Chat => CultureResourceProvider.OnboardingProvider["Onboarding-Title-Chat"];
        public static string Onboarding_Description_Chat => CultureResourceProvider.OnboardingProvider["Onboarding-Description-Chat"];
        public static string Onboarding_Title_Paperless => CultureResourceProvider.OnboardingProvider["Onboarding-Title-Paperless"];
        public static string Onboarding_Description_Paperless => CultureResourceProvider.OnboardingProvider["Onboarding-Description-Paperless"];
        public static string Onboarding_Title_LoginUpdate => CultureResourceProvider.OnboardingProvider["Onboarding-Title-LoginUpdate"];
        public static string Onboarding_Description_LoginUpdate => CultureResourceProvider.OnboardingProvider["Onboarding-Description-LoginUpdate"];
        public static string Onboarding_Disclaimer_LoginUpdate => CultureResourceProvider.OnboardingProvider["Onboarding-Disclaimer-LoginUpdate"];
        /// <summary>
        /// Not paired with any topic above; it still reads OnboardingProvider, under the key
        /// Onboarding-Skip-To-Login.
        /// </summary>
        public static string Onboarding_Skip_To_Login => CultureResourceProvider.OnboardingProvider["Onboarding-Skip-To-Login"];

        /// <summary>
        /// From here most strings read OtherProvider; the exceptions are the pay-with-points block
        /// and the three password strings after it, which read PayWithPointsProvider.
        /// </summary>
        public static string Text_Attention => CultureResourceProvider.OtherProvider["Text-Attention"];
        public static string Text_Questions_Regarding_Account => CultureResourceProvider.OtherProvider["Text-Questions-Regarding-Account"];

        /// <summary>
        /// Four lien-code labels whose key suffixes ET, 3E, E3 and G2 are copied verbatim into the
        /// property names; another code needs both a new property and a matching resource key.
        /// </summary>
        public static string Text_Lien_Code_ET => CultureResourceProvider.OtherProvider["Text-Lien-Code-ET"];
        public static string Text_Lien_Code_3E => CultureResourceProvider.OtherProvider["Text-Lien-Code-3E"];
        public static string Text_Lien_Code_E3 => CultureResourceProvider.OtherProvider["Text-Lien-Code-E3"];
        public static string Text_Lien_Code_G2 => CultureResourceProvider.OtherProvider["Text-Lien-Code-G2"];

        /// <summary>
        /// SMS opt-in pending status and three disclaimer texts, keyed one-to-one with their
        /// property names.
        /// </summary>
        public static string Text_Sms_Opt_In_Pending => CultureResourceProvider.OtherProvider["Text-Sms-Opt-In-Pending"];
        public static string Text_Sms_Disclaimer => CultureResourceProvider.OtherProvider["Text-Sms-Disclaimer"];
        public static string Text_Sms_Permission_Disclaimer => CultureResourceProvider.OtherProvider["Text-Sms-Permission-Disclaimer"];
        public static string Text_Sms_Permission_Additional_Disclaimer => CultureResourceProvider.OtherProvider["Text-Sms-Permission-Additional-Disclaimer"];

        /// <summary>
        /// Key and name match once underscores become hyphens: Notification_IneligibleForChat reads
        /// Notification-IneligibleForChat.
        /// </summary>
        public static string Notification_IneligibleForChat => CultureResourceProvider.OtherProvider["Notification-IneligibleForChat"];

        /// <summary>
        /// Registration confirmation strings: success has separate Title and Body keys, while the
        /// plain error case has a single key with no title or body split.
        /// </summary>
        public static string Notification_Title_ConfirmRegistrationSuccess => CultureResourceProvider.OtherProvider["Notification-Title-ConfirmRegistrationSuccess"];
        public static string Notification_Body_ConfirmRegistrationSuccess => CultureResourceProvider.OtherProvider["Notification-Body-ConfirmRegistrationSuccess"];
        public static string Notification_ConfirmRegistrationError => CultureResourceProvider.OtherProvider["Notification-ConfirmRegistrationError"];
        /// <summary>
        /// The resend variant of the registration error carries its own title, body and button
        /// label, three keys in all.
        /// </summary>
        public static string Notification_Title_ConfirmRegistrationError_Resend => CultureResourceProvider.OtherProvider["Notification-Title-ConfirmRegistrationError-Resend"];
        public static string Notification_Body_ConfirmRegistrationError_Resend => CultureResourceProvider.OtherProvider["Notification-Body-ConfirmRegistrationError-Resend"];
        public static string Notification_Button_ConfirmRegistrationError_Resend => CultureResourceProvider.OtherProvider["Notification-Button-ConfirmRegistrationError-Resend"];

        /// <summary>
        /// Email-change confirmation mirrors the registration set, with Title and Body on success
        /// and one key for the error, but has no resend variant.
        /// </summary>
        public static string Notification_Title_ConfirmEmailChangeSuccess => CultureResourceProvider.OtherProvider["Notification-Title-ConfirmEmailChangeSuccess"];
        public static string Notification_Body_ConfirmEmailChangeSuccess => CultureResourceProvider.OtherProvider["Notification-Body-ConfirmEmailChangeSuccess"];
        public static string Notification_ConfirmEmailChangeError => CultureResourceProvider.OtherProvider["Notification-ConfirmEmailChangeError"];

        /// <summary>
        /// Single labels for the refund method, the mailing address header and the payment date
        /// disclaimer, each read through OtherProvider.
        /// </summary>
        public static string Text_RefundMethodLabel => CultureResourceProvider.OtherProvider["Text-RefundMethodLabel"];

        public static string Text_MailingAddressHeader => CultureResourceProvider.OtherProvider["Text-MailingAddressHeader"];

        public static string Text_Payment_Date_Disclaimer => CultureResourceProvider.OtherProvider["Text-Payment-Date-Disclaimer"];

        /// <summary>
        /// Mfa strings follow; Text_Optional_Principal_Amount sits among them although its key has
        /// no Mfa part, and it reads OtherProvider like its neighbours.
        /// </summary>
        public static string Text_Mfa_Notice => CultureResourceProvider.OtherProvider["Text-Mfa-Notice"];
        public static string Text_Optional_Principal_Amount => CultureResourceProvider.OtherProvider["Text-Optional-Principal-Amount"];
        public static string Text_Mfa_Enter_Phone_Title => CultureResourceProvider.OtherProvider["Text-Mfa-Enter-Phone-Title"];
        public static string Text_Mfa_Enter_Phone_Disclaimer => CultureResourceProvider.OtherProvider["Text-Mfa-Enter-Phone-Disclaimer"];
        public static string Text_Mfa_Text_Me_The_Code => CultureResourceProvider.OtherProvider["Text-Mfa-Text-Me-The-Code"];
        public static string Text_Mfa_Phone_Number_Placeholder => CultureResourceProvider.OtherProvider["Text-Mfa-Phone-Number-Placeholder"];
        /// <summary>
        /// Text_Mfa_Notice_Label and Text_Mfa_Notice read different keys, Text-Mfa-Notice-Label and
        /// Text-Mfa-Notice.
        /// </summary>
        public static string Text_Mfa_Notice_Label => CultureResourceProvider.OtherProvider["Text-Mfa-Notice-Label"];
        public static string Text_Mfa_Enroll_Success_Title => CultureResourceProvider.OtherProvider["Text-Mfa-Enroll-Success-Title"];
        public static string Text_Mfa_Enroll_Success => CultureResourceProvider.OtherProvider["Text-Mfa-Enroll-Success"];
        public static string Text_Mfa_Your_Setup => CultureResourceProvider.OtherProvider["Text-Mfa-Your-Setup"];
        public static string Text_Mfa_Your_Setup_Text => CultureResourceProvider.OtherProvider["Text-Mfa-Your-Setup-Text"];
        /// <summary>
        /// Setup text comes in three keys, a generic one plus SMS- and Email-prefixed ones; the
        /// prefix sits before Mfa in both key and property name.
        /// </summary>
        public static string Text_Sms_Mfa_Your_Setup_Text => CultureResourceProvider.OtherProvider["Text-Sms-Mfa-Your-Setup-Text"];
        public static string Text_Email_Mfa_Your_Setup_Text => CultureResourceProvider.OtherProvider["Text-Email-Mfa-Your-Setup-Text"];
        public static string Text_Mfa_Placeholder => CultureResourceProvider.OtherProvider["Text-Mfa-Placeholder"];
        public static string Text_Mfa_Remove => CultureResourceProvider.OtherProvider["Text-Mfa-Remove"];
        public static string Text_Mfa_Remove_Text_Verification => CultureResourceProvider.OtherProvider["Text-Mfa-Remove-Text-Verification"];
        /// <summary>
        /// A button label whose property starts with Button_Text while other button properties use
        /// ButtonText_; its key, Button-Text-Mfa-Remove-Text-Verification, follows the same split.
        /// </summary>
        public static string Button_Text_Mfa_Remove_Text_Verification => CultureResourceProvider.OtherProvider["Button-Text-Mfa-Remove-Text-Verification"];
        public static string Text_Mfa_Remove_Sms => CultureResourceProvider.OtherProvider["Text-Mfa-Remove-Sms"];
        public static string Text_Continue_To_Dashboard => CultureResourceProvider.OtherProvider["Text-Continue-To-Dashboard"];
        public static string Text_Mfa_No_Code => CultureResourceProvider.OtherProvider["Text-Mfa-No-Code"];
        public static string Text_Mfa_Send_Another_Code => CultureResourceProvider.OtherProvider["Text-Mfa-Send-Another-Code"];
        public static string Text_Mfa_Use_Email_Code => CultureResourceProvider.OtherProvider["Text-Mfa-Use-Email-Code"];
        public static string Text_Mfa_Use_Sms_Code => CultureResourceProvider.OtherProvider["Text-Mfa-Use-Sms-Code"];
        /// <summary>
        /// Returned as stored; nothing in this class formats it, so any placeholder in the
        /// countdown text is left for the caller to fill.
        /// </summary>
        public static string Text_Mfa_Request_Code_Countdown => CultureResourceProvider.OtherProvider["Text-Mfa-Request-Code-Countdown"];
        public static string Text_Mfa_Use_Different_Phone => CultureResourceProvider.OtherProvider["Text-Mfa-Use-Different-Phone"];
        public static string ButtonText_Mfa_Verify_Code => CultureResourceProvider.OtherProvider["ButtonText-Mfa-Verify-Code"];

        /// <summary>
        /// The property names drop the hyphen between Receive and Mfa that the keys keep:
        /// Text_ReceiveMfaTitle reads Text-Receive-Mfa-Title.
        /// </summary>
        public static string Text_ReceiveMfaTitle => CultureResourceProvider.OtherProvider["Text-Receive-Mfa-Title"];
        public static string Text_ReceiveMfaDescription => CultureResourceProvider.OtherProvider["Text-Receive-Mfa-Description"];
        public static string ButtonText_SendCode => CultureResourceProvider.OtherProvider["ButtonText-SendCode"];

        /// <summary>
        /// Mfa and phone validation notifications; Notification_Title_Invalid_Mfa is also the title
        /// FactorErrorDictionary uses for both of its conditions.
        /// </summary>
        public static string Notification_Text_Invalid_Mfa => CultureResourceProvider.OtherProvider["Notification-Text-Invalid-Mfa"];
        public static string Notification_Text_Invalid_PhoneNumber => CultureResourceProvider.OtherProvider["Notification-Text-Invalid-PhoneNumber"];
        public static string Notification_Title_Invalid_Mfa => CultureResourceProvider.OtherProvider["Notification-Title-Invalid-Mfa"];
        /// <summary>
        /// The locked-profile title is generic while its text names Mfa, so the pair reads
        /// Notification-Title-Profile-Locked and Notification-Text-Profile-Mfa-Locked.
        /// </summary>
        public static string Notification_Title_Profile_Locked => CultureResourceProvider.OtherProvider["Notification-Title-Profile-Locked"];
        public static string Notification_Text_Profile_Mfa_Locked => CultureResourceProvider.OtherProvider["Notification-Text-Profile-Mfa-Locked"];

        /// <summary>
        /// Body text of the VerificationTokenExpired entry in FactorErrorDictionary.
        /// </summary>
        public static string Notification_Text_Mfa_State_Token_Expired => CultureResourceProvider.OtherProvider["Notification-Text-Mfa-State-Token-Expired"];

        /// <summary>
        /// Reward-point texts come from their own provider; the banner keys use "ZalvaVex" while
        /// the property names use "ZalvaVex".
        /// </summary>
        public static string Text_PayWithPointsDisclaimer => CultureResourceProvider.PayWithPointsProvider["Text-PayWithPointsDisclaimer"];
        /// <summary>
        /// Keys in this block match their property names after swapping underscores for hyphens,
        /// apart from the two noted below.
        /// </summary>
        public static string ButtonText_RedeemPoints => CultureResourceProvider.PayWithPointsProvider["ButtonText-RedeemPoints"];
        public static string Text_AvailablePointsHeader => CultureResourceProvider.PayWithPointsProvider["Text-AvailablePointsHeader"];
        public static string Text_RedeemUpToHeader => CultureResourceProvider.PayWithPointsProvider["Text-RedeemUpToHeader"];
        public static string Text_AmountToRedeemHeader => CultureResourceProvider.PayWithPointsProvider["Text-AmountToRedeemHeader"];
        public static string Text_SelectAmount => CultureResourceProvider.PayWithPointsProvider["Text-SelectAmount"];
        public static string Text_MaxAvailableHeading => CultureResourceProvider.PayWithPointsProvider["Text-MaxAvailableHeading"];
        public static string Text_AmountMinimum => CultureResourceProvider.PayWithPointsProvider["Text-AmountMinimum"];
        public static string PageTitles_AmountToRedeem => CultureResourceProvider.PayWithPointsProvider["PageTitles-AmountToRedeem"];
        /// <summary>
        /// The property says LessThanValue but reads the key
        /// ValidationText-PointsAmountLessThanMinimum; the paired maximum message below keeps
        /// matching names.
        /// </summary>
        public static string ValidationText_PointsAmountLessThanValue => CultureResourceProvider.PayWithPointsProvider["ValidationText-PointsAmountLessThanMinimum"];
        public static string ValidationText_PointsAmountMoreThanMax => CultureResourceProvider.PayWithPointsProvider["ValidationText-PointsAmountMoreThanMax"];
        public static string PageTitles_ReviewPayWithPoints => CultureResourceProvider.PayWithPointsProvider["PageTitles-ReviewPayWithPoints"];
        /// <summary>
        /// Both button labels read PayWithPointsProvider; ButtonText_Unavailable has no
        /// points-specific prefix yet lives in that provider's resources.
        /// </summary>
        public static string ButtonText_SubmitAndRedeem => CultureResourceProvider.PayWithPointsProvider["ButtonText-SubmitAndRedeem"];
        public static string ButtonText_Unavailable => CultureResourceProvider.PayWithPointsProvider["ButtonText-Unavailable"];
        public static string Text_ReviewPayWithPointsDisclaimer => CultureResourceProvider.PayWithPointsProvider["Text-ReviewPayWithPointsDisclaimer"];
        public static string Text_ReviewPayWithPointsStatement => CultureResourceProvider.PayWithPointsProvider["Text-ReviewPayWithPointsStatement"];
        public static string Text_PointsToRedeemHeader => CultureResourceProvider.PayWithPointsProvider["Text-PointsToRedeemHeader"];
        /// <summary>
        /// Text_AmountToRedeemHeading is a separate key from Text_AmountToRedeemHeader above;
        /// Heading and Header do not share a value.
        /// </summary>
        public static string Text_AmountToRedeemHeading => CultureResourceProvider.PayWithPointsProvider["Text-AmountToRedeemHeading"];
        public static string Text_ZalvaVexBanner_Chatter => CultureResourceProvider.PayWithPointsProvider["Text-ZalvaVexBanner-Chatter"];
        public static string Text_ZalvaVexBanner_PointsAmount => CultureResourceProvider.PayWithPointsProvider["Text-ZalvaVexBanner-PointsAmount"];
        /// <summary>
        /// Strings for the redemption confirmation: points and amount redeemed headers, the page
        /// title, confirmation text, congratulation line and disclaimer, all from
        /// PayWithPointsProvider.
        /// </summary>
        public static string Text_PointsRedeemedHeader => CultureResourceProvider.PayWithPointsProvider["Text-PointsRedeemedHeader"];
        public static string Text_AmountRedeemedHeader => CultureResourceProvider.PayWithPointsProvider["Text-AmountRedeemedHeader"];
        public static string PageTitles_RewardConfirmation => CultureResourceProvider.PayWithPointsProvider["PageTitles-RewardConfirmation"];
        public static string Text_PayWithPointsRedeemedConfirmation => CultureResourceProvider.PayWithPointsProvider["Text-PayWithPointsRedeemedConfirmation"];
        public static string Text_ConfirmationCongrats => CultureResourceProvider.PayWithPointsProvider["Text-ConfirmationCongrats"];
        public static string Text_PayWithPointsRedeemedDisclaimer => CultureResourceProvider.PayWithPointsProvider["Text-PayWithPointsRedeemedDisclaimer"];
        /// <summary>
        /// Text_PayWithPointsPts and Text_PayWithPoints are distinct keys, the first being the
        /// second with a Pts suffix.
        /// </summary>
        public static string Text_PayWithPointsPts => CultureResourceProvider.PayWithPointsProvider["Text-PayWithPointsPts"];
        public static string Text_PayWithPoints => CultureResourceProvider.PayWithPointsProvider["Text-PayWithPoints"];
        /// <summary>
        /// The property name splits PayWithPoints and TryAgain with an underscore; the key,
        /// NotificationText-PayWithPointsTryAgain, runs them together.
        /// </summary>
        public static string NotificationText_PayWithPoints_TryAgain => CultureResourceProvider.PayWithPointsProvider["NotificationText-PayWithPointsTryAgain"];

        /// <summary>
        /// These three password strings read PayWithPointsProvider, not OtherProvider, so their
        /// keys must be present in that provider; their keys also join words without hyphens, as in
        /// NotificationTitle-UnableToUpdatePassword.
        /// </summary>
        public static string NotificationTitle_Unable_To_Update_Password => CultureResourceProvider.PayWithPointsProvider["NotificationTitle-UnableToUpdatePassword"];
        public static string NotificationText_Password_Age_Failure => CultureResourceProvider.PayWithPointsProvider["NotificationText-PasswordAgeFailure"];
        public static string Text_Current_Password_Incorrect => CultureResourceProvider.PayWithPointsProvider["Text-CurrentPasswordIncorrect"];

        /// <summary>
        /// Title and text for the notification AciErrorDictionary shows for InvalidToken.
        /// </summary>
        public static string Notification_Text_PaymentServiceUnavailable => CultureResourceProvider.OtherProvider["Notification-Text-PaymentServiceUnavailable"];
        public static string Notification_Title_PaymentServiceUnavailable => CultureResourceProvider.OtherProvider["Notification-Title-PaymentServiceUnavailable"];

        /// <summary>
        /// Like every property here it returns raw text; any value to insert must be added by the
        /// caller.
        /// </summary>
        public static string Text_Session_Timeout_In => CultureResourceProvider.OtherProvider["Text-Session-Timeout-In"];

        /// <summary>
        /// Paperless auto-link results: Fail and Success each have a Title and a Text key, with the
        /// outcome as a hyphenated key suffix such as AutoLinkPaperless-Fail.
        /// </summary>
        public static string Notification_Text_AutoLinkPaperlessFail => CultureResourceProvider.OtherProvider["Notification-Text-AutoLinkPaperless-Fail"];
        public static string Notification_Text_AutoLinkPaperlessSuccess => CultureResourceProvider.OtherProvider["Notification-Text-AutoLinkPaperless-Success"];
        public static string Notification_Title_AutoLinkPaperlessFail => CultureResourceProvider.OtherProvider["Notification-Title-AutoLinkPaperless-Fail"];
        public static string Notification_Title_AutoLinkPaperlessSuccess => CultureResourceProvider.OtherProvider["Notification-Title-AutoLinkPaperless-Success"];

        /// <summary>
        /// Single informational strings read from OtherProvider; key and property name match after
        /// swapping underscores and hyphens.
        /// </summary>
        public static string Text_Address_Change_Information => CultureResourceProvider.OtherProvider["Text-Address-Change-Information"];

        public static string Text_PurchaseAmountLabelText => CultureResourceProvider.OtherProvider["Text-PurchaseAmountLabelText"];

        /// <summary>
        /// Body text of the TooManyAttempts entry in FactorErrorDictionary, kept apart from the
        /// other Mfa notifications above.
        /// </summary>
        public static string Notification_Text_Mfa_Too_Many_Attempts => CultureResourceProvider.OtherProvider["Notification-Text-Mfa-Too-Many-Attempts"];

        /// <summary>
        /// Twelve month abbreviations, one key per month with the full month name as suffix; they
        /// come from OtherProvider, so their values follow its resources, not DateTimeFormatInfo.
        /// </summary>
        public static string Text_Month_Abbreviation_January => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-January"];
        public static string Text_Month_Abbreviation_February => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-February"];
        public static string Text_Month_Abbreviation_March => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-March"];
        public static string Text_Month_Abbreviation_April => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-April"];
        public static string Text_Month_Abbreviation_May => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-May"];
        public static string Text_Month_Abbreviation_June => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-June"];
        public static string Text_Month_Abbreviation_July => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-July"];
        public static string Text_Month_Abbreviation_August => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-August"];
        public static string Text_Month_Abbreviation_September => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-September"];
        public static string Text_Month_Abbreviation_October => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-October"];
        public static string Text_Month_Abbreviation_November => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-November"];
        public static string Text_Month_Abbreviation_December => CultureResourceProvider.OtherProvider["Text-Month-Abbreviation-December"];
    }
}
