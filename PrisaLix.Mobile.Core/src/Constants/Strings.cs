/*
 * Turns resource keys into display texts. Each static property, and GetString for any other key,
 * asks AppSession.AppResources at the moment it is read, so this class stores no text. Some keys
 * equal the property name, written out or through nameof; others differ entirely. The resources
 * must therefore hold the key in the getter, not the property name. The accessibility identifiers
 * work differently: they are compile-time constants whose value is their own name, and they never
 * touch the resources. The nested PaymentAmount class works like the outer properties.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Button texts read straight from the app's string resources.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Passes the key through unchanged, for texts that have no property here; whatever the
        /// resources return for a key with no text is handed back as it is.
        /// </summary>
        public static string GetString(string key) => AppSession.AppResources.GetString(key);

        /// <summary>
        /// Every property below is expression-bodied, so each read does a fresh lookup and nothing
        /// is cached; two reads mean two calls to GetString.
        /// </summary>
        public static string Button_PayNow => AppSession.AppResources.GetString("Button_PayNow");
        /// <summary>
        /// The key is written as a string literal equal to the property name, so renaming the
        /// property leaves the key, and the text it finds, unchanged.
        /// </summary>
        public static string ProcessingRefund => AppSession.AppResources.GetString("ProcessingRefund");

        /// <summary>
        /// These account-update texts use the same pattern: a literal key spelled exactly like the
        /// property, so a resource entry of that exact name must exist.
        /// </summary>
        public static string Update_Other_Phone_Do_Not_Add_Button_Label => AppSession.AppResources.GetString("Update_Other_Phone_Do_Not_Add_Button_Label");

        public static string Update_Other_Phone_Title_Label => AppSession.AppResources.GetString("Update_Other_Phone_Title_Label");

        /// <summary>
        /// The two Applies_To texts and the Template text are separate keys; choosing between them
        /// is up to the caller.
        /// </summary>
        public static string Accounts_Update_Success_Applies_To_All => AppSession.AppResources.GetString("Accounts_Update_Success_Applies_To_All");

        public static string Accounts_Update_Success_Applies_To_One => AppSession.AppResources.GetString("Accounts_Update_Success_Applies_To_One");

        public static string Accounts_Update_Success_Template => AppSession.AppResources.GetString("Accounts_Update_Success_Template");

        public static string Manage_Account_Update_Contact_Info_Title_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Title_Label");

        /// <summary>
        /// The contact-info error labels each read their own key, one per form field (address line
        /// one, city, zip code).
        /// </summary>
        public static string Manage_Account_Update_Contact_Info_Address_Line_One_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Address_Line_One_Error_Label");

        public static string Manage_Account_Update_Contact_Info_City_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_City_Error_Label");

        public static string Manage_Account_Update_Contact_Info_Zip_Code_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Zip_Code_Error_Label");

        /// <summary>
        /// The key is read exactly as spelled, including the US_STATE_ZERO part; nothing in this
        /// getter derives it from the region lists.
        /// </summary>
        public static string CreateAccount_Manage_Account_US_STATE_ZERO => AppSession.AppResources.GetString("CreateAccount_Manage_Account_US_STATE_ZERO");

        public static string CreateAccount_Manage_Account_CA_GeoRegion_Label => AppSession.AppResources.GetString("CreateAccount_Manage_Account_CA_GeoRegion_Label");

        public static string AuthenticateLabel => AppSession.AppResources.GetString("AuthenticateLabel");

        /// <summary>
        /// This block of lower-camel-case properties also uses keys identical to the names, case
        /// included, so "eMailAddress" looks up "eMailAddress" and not "EmailAddress".
        /// </summary>
        public static string addressChangeInformation => AppSession.AppResources.GetString("addressChangeInformation");
        public static string addressYourAddress => AppSession.AppResources.GetString("addressYourAddress");
        public static string biWeeklySubtitle => AppSession.AppResources.GetString("biWeeklySubtitle");
        public static string biWeeklyTitle => AppSession.AppResources.GetString("biWeeklyTitle");
        public static string eMailAddress => AppSession.AppResources.GetString("eMailAddress");
        public static string finalPaymentCannotBeScheduled => AppSession.AppResources.GetString("finalPaymentCannotBeScheduled");
        /// <summary>
        /// The lbl properties are labels of the recurring and final payment screens; each maps
        /// one-to-one to its own key.
        /// </summary>
        public static string lblAccountNumber => AppSession.AppResources.GetString("lblAccountNumber");
        public static string lblAmount => AppSession.AppResources.GetString("lblAmount");
        public static string lblCancelAutopay => AppSession.AppResources.GetString("lblCancelAutopay");
        public static string lblCreateDateAutoPay => AppSession.AppResources.GetString("lblCreateDateAutoPay");
        public static string lblEndDateFinal => AppSession.AppResources.GetString("lblEndDateFinal");
        public static string lblFinalPaymentNote => AppSession.AppResources.GetString("lblFinalPaymentNote");
        public static string lblPaymentFrequency => AppSession.AppResources.GetString("lblPaymentFrequency");
        public static string lblPaymentMethod => AppSession.AppResources.GetString("lblPaymentMethod");
        public static string lblPlanId => AppSession.AppResources.GetString("lblPlanId");
        public static string lblSpeedPayAmount => AppSession.AppResources.GetString("lblSpeedPayAmount");
        public static string lblStartDateAutopay => AppSession.AppResources.GetString("lblStartDateAutopay");
        public static string monthlySubtitle => AppSession.AppResources.GetString("monthlySubtitle");
        public static string monthlyTitle => AppSession.AppResources.GetString("monthlyTitle");
        /// <summary>
        /// The payoff hints cover address fields (street, unit, city, zip) and then phone fields
        /// (cell, home, work), each under its own key.
        /// </summary>
        public static string payoff_Address_City_Hint => AppSession.AppResources.GetString("payoff_Address_City_Hint");
        public static string payoff_Address_Street_Hint => AppSession.AppResources.GetString("payoff_Address_Street_Hint");
        public static string payoff_Address_Unit_Hint => AppSession.AppResources.GetString("payoff_Address_Unit_Hint");
        public static string payoff_Address_Zip_Hint => AppSession.AppResources.GetString("payoff_Address_Zip_Hint");
        public static string payoff_Cell_Hint => AppSession.AppResources.GetString("payoff_Cell_Hint");
        public static string payoff_Home_Hint => AppSession.AppResources.GetString("payoff_Home_Hint");
        public static string payoff_Work_Hint => AppSession.AppResources.GetString("payoff_Work_Hint");
        /// <summary>
        /// Reads the key "profile10DigitPhoneNumber_Label", with the digits and underscore as part
        /// of the key.
        /// </summary>
        public static string profile10DigitPhoneNumber_Label => AppSession.AppResources.GetString("profile10DigitPhoneNumber_Label");
        public static string termsandconditionsIPS => AppSession.AppResources.GetString("termsandconditionsIPS");
        public static string txtSelectFrequency => AppSession.AppResources.GetString("txtSelectFrequency");
        public static string weeklySubtitle => AppSession.AppResources.GetString("weeklySubtitle");
        /// <summary>
        /// Last property of the literal-key block; from the MFA section on, several keys no longer
        /// match their property names.
        /// </summary>
        public static string weeklyTitle => AppSession.AppResources.GetString("weeklyTitle");

        // Texts of the MFA, refund and confirmation screens (003 Views/Base).
        public static string BTN_RETURN_TO_DASH => AppSession.AppResources.GetString("ReturnToDashboard");
        /// <summary>
        /// Keys from here often follow a different scheme. For example,
        /// ManageMfa_MfaSetupYOurDeviceDescription reads "Text-Mfa-Your-Setup-Text", so a text must
        /// be found in the resources by the literal, not by the property name.
        /// </summary>
        public static string ManageMfa_MfaSetupYOurDeviceDescription => AppSession.AppResources.GetString("Text-Mfa-Your-Setup-Text");
        public static string ManageMfa_YourSetup => AppSession.AppResources.GetString("Text-Mfa-Your-Setup");
        public static string Mfa_CodeField_AccessibilityLabel => AppSession.AppResources.GetString("Text-Mfa-Placeholder");
        public static string Mfa_ContinueToMyDashboardCallToAction => AppSession.AppResources.GetString("Text-Continue-To-Dashboard");
        /// <summary>
        /// A long property name maps to the short key "Text-Mfa-Notice"; the title on the next line
        /// reads "Text-Mfa-Notice-Label".
        /// </summary>
        public static string Mfa_NoMfaDeviceDescriptionRememberDeviceExistingUsers => AppSession.AppResources.GetString("Text-Mfa-Notice");
        public static string Mfa_NoMfaDeviceTitle => AppSession.AppResources.GetString("Text-Mfa-Notice-Label");
        /// <summary>
        /// This key uses underscores ("Text_Remember_This_Device") while its neighbours use
        /// hyphens; the lookup uses the exact string.
        /// </summary>
        public static string Mfa_RememberDeviceLabel => AppSession.AppResources.GetString("Text_Remember_This_Device");
        /// <summary>
        /// The key carries a "Notification-Text-" prefix, unlike the other MFA screen texts.
        /// </summary>
        public static string Mfa_RequestMax_Message => AppSession.AppResources.GetString("Notification-Text-Mfa-Too-Many-Attempts");
        public static string Mfa_SendAnotherCode => AppSession.AppResources.GetString("Text-Mfa-Send-Another-Code");
        /// <summary>
        /// This is another underscore-separated key, "Notification_Text_ResendMfaSuccess", next to
        /// hyphenated ones.
        /// </summary>
        public static string Mfa_SendConfirmation_PassCodeSent => AppSession.AppResources.GetString("Notification_Text_ResendMfaSuccess");
        /// <summary>
        /// nameof gives the key "Mfa_VerificationCodeSentMessage", so renaming this property
        /// changes the key too, and the resource entry would have to be renamed with it.
        /// </summary>
        public static string Mfa_VerificationCodeSentMessage => AppSession.AppResources.GetString(nameof(Mfa_VerificationCodeSentMessage));
        /// <summary>
        /// The refund texts read "SubmitRefund", "Text_SelectRefundMethodCopy" and
        /// "Text-RefundMethodLabel", none of which matches its property name.
        /// </summary>
        public static string ProcessRefund_ProcessRefundButton => AppSession.AppResources.GetString("SubmitRefund");
        public static string ProcessRefund_RefundDescription => AppSession.AppResources.GetString("Text_SelectRefundMethodCopy");
        public static string ProcessRefund_RefundMethod => AppSession.AppResources.GetString("Text-RefundMethodLabel");
        /// <summary>
        /// Reads the shared key "Cancel", the same one as Social_CancelButton below, so both always
        /// give the same text.
        /// </summary>
        public static string SelectMfa_CancelButton => AppSession.AppResources.GetString("Cancel");
        public static string SelectMfa_ReceiveMfaCodeDescription => AppSession.AppResources.GetString("Text-Receive-Mfa-Description");
        /// <summary>
        /// Each read builds a new two-element array with two lookups, keys
        /// "SelectMfa_ReceiveMfaCodeDescriptionArguments_0" and
        /// "SelectMfa_ReceiveMfaCodeDescriptionArguments_1". The length is always 2, and changing
        /// one returned array does not affect the next read.
        /// </summary>
        public static string[] SelectMfa_ReceiveMfaCodeDescriptionArguments => new[] { AppSession.AppResources.GetString(nameof(SelectMfa_ReceiveMfaCodeDescriptionArguments) + "_0"), AppSession.AppResources.GetString(nameof(SelectMfa_ReceiveMfaCodeDescriptionArguments) + "_1") };
        public static string SelectMfa_ReceiveMfaCodeTitle => AppSession.AppResources.GetString("Text-Receive-Mfa-Title");
        public static string SelectMfa_SendCodeButton => AppSession.AppResources.GetString("Text-Mfa-Text-Me-The-Code");
        /// <summary>
        /// Uses the same "Cancel" key as SelectMfa_CancelButton, so changing that resource changes
        /// both buttons.
        /// </summary>
        public static string Social_CancelButton => AppSession.AppResources.GetString("Cancel");

        // Accessibility identifiers of the payment summary rows (003 Views/Custom).
        public const string CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_HEADER_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_HEADER_ACCESBILITY_ID);
        /// <summary>
        /// Each identifier's value is its own name through nameof. Here the value is
        /// "CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_VALUE_ACCESSIBILITY_ID", spelled exactly as the
        /// constant. Renaming a constant changes the identifier the view exposes.
        /// </summary>
        public const string CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_VALUE_ACCESSIBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_ACCOUNT_NUMBER_VALUE_ACCESSIBILITY_ID);
        /// <summary>
        /// The values are const, so they are copied into calling code at compile time; a renamed
        /// constant only takes effect in code that is rebuilt.
        /// </summary>
        public const string CASH_PAYMENT_CONFIRM_BARCODE_HEADER_TXT_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_BARCODE_HEADER_TXT_ACCESBILITY_ID);
        public const string CASH_PAYMENT_CONFIRM_BARCODE_VALUE_TXT_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_BARCODE_VALUE_TXT_ACCESBILITY_ID);
        public const string CASH_PAYMENT_CONFIRM_PAY_TO_HEADER_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_PAY_TO_HEADER_ACCESBILITY_ID);
        public const string CASH_PAYMENT_CONFIRM_PAY_TO_VALUE_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_PAY_TO_VALUE_ACCESBILITY_ID);
        public const string CASH_PAYMENT_CONFIRM_SEND_AMOUNT_HEADER_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_SEND_AMOUNT_HEADER_ACCESBILITY_ID);
        public const string CASH_PAYMENT_CONFIRM_SEND_AMOUNT_VALUE_ACCESBILITY_ID = nameof(CASH_PAYMENT_CONFIRM_SEND_AMOUNT_VALUE_ACCESBILITY_ID);
        /// <summary>
        /// The make-payment detail identifiers come in pairs, a LABEL one for the caption and a
        /// VALUE one for the figure, for each row such as account number, amount or due date.
        /// </summary>
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_ACCOUNT_NUMBER_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_AMOUNT_TO_PAY_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The points rows (available points, points to redeem, redeem up to) follow the same label
        /// and value pairing as the rows before them.
        /// </summary>
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_AVAILABLE_POINTS_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_LAST_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_DATE_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_DUE_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_FREQUENCY_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PAYMENT_METHOD_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_PLAN_ID_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_POINTS_TO_REDEEM_VALUE_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_LABEL_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_LABEL_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENTS_MAKE_PAYMENT_DETAILS_REDEEM_UP_TO_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// The receipt summary identifiers pair a TEXT or LABEL caption with a VALUE, each value
        /// matching its name's exact spelling.
        /// </summary>
        public const string PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_TEXT_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_VALUE_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_AMOUNT_REDEMEED_VALUE_ACCESSIBILITY_ID);
        public const string PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_TEXT_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_TEXT_ACCESSIBILITY_ID);
        public const string PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_VALUE_TEXT_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_CONFIRMATION_NUMBER_VALUE_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// Look up this identifier by its exact name; its value is that name character for
        /// character.
        /// </summary>
        public const string PAYMENT_RECEIPT_SUMMARY_EMAIL_LABEL_ACCESSIBITLITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_EMAIL_LABEL_ACCESSIBITLITY_ID);
        public const string PAYMENT_RECEIPT_SUMMARY_EMAIL_VALUE_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_EMAIL_VALUE_ACCESSIBILITY_ID);
        public const string PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_TEXT_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_TEXT_ACCESSIBILITY_ID);
        /// <summary>
        /// This is the last accessibility identifier; the past-due card texts below go back to
        /// resource lookups.
        /// </summary>
        public const string PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_VALUE_ACCESSIBILITY_ID = nameof(PAYMENT_RECEIPT_SUMMARY_POINTS_REDEEMED_VALUE_ACCESSIBILITY_ID);

        // Texts of the dashboard's past-due card (003 Views/Cells).
        public static string DueSinceTitle => AppSession.AppResources.GetString(nameof(DueSinceTitle));
        /// <summary>
        /// nameof gives the key "DashboardPastDueSubHeader", so the property name and the resource
        /// key must change together.
        /// </summary>
        public static string DashboardPastDueSubHeader => AppSession.AppResources.GetString(nameof(DashboardPastDueSubHeader));

        /// <summary>
        /// Texts of the payment amount screens (003 Views/Base/Payment).
        /// </summary>
        public static class PaymentAmount
        {
            /// <summary>
            /// Inside the nested class nameof still yields only the simple name, so the key is
            /// "SelectAmountLabel", not "PaymentAmount.SelectAmountLabel".
            /// </summary>
            public static string SelectAmountLabel => AppSession.AppResources.GetString(nameof(SelectAmountLabel));
            /// <summary>
            /// This reads the key "OtherAmountTitle"; a top-level property of the same name would
            /// look up the same text.
            /// </summary>
            public static string OtherAmountTitle => AppSession.AppResources.GetString(nameof(OtherAmountTitle));
        }
    }
}
