namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Button texts read straight from the app's string resources.
    /// </summary>
    public static class Strings
    {
        public static string GetString(string key) => AppSession.AppResources.GetString(key);

        public static string Button_PayNow => AppSession.AppResources.GetString("Button_PayNow");
        public static string ProcessingRefund => AppSession.AppResources.GetString("ProcessingRefund");

        public static string Update_Other_Phone_Do_Not_Add_Button_Label => AppSession.AppResources.GetString("Update_Other_Phone_Do_Not_Add_Button_Label");

        public static string Update_Other_Phone_Title_Label => AppSession.AppResources.GetString("Update_Other_Phone_Title_Label");

        public static string Accounts_Update_Success_Applies_To_All => AppSession.AppResources.GetString("Accounts_Update_Success_Applies_To_All");

        public static string Accounts_Update_Success_Applies_To_One => AppSession.AppResources.GetString("Accounts_Update_Success_Applies_To_One");

        public static string Accounts_Update_Success_Template => AppSession.AppResources.GetString("Accounts_Update_Success_Template");

        public static string Manage_Account_Update_Contact_Info_Title_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Title_Label");

        public static string Manage_Account_Update_Contact_Info_Address_Line_One_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Address_Line_One_Error_Label");

        public static string Manage_Account_Update_Contact_Info_City_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_City_Error_Label");

        public static string Manage_Account_Update_Contact_Info_Zip_Code_Error_Label => AppSession.AppResources.GetString("Manage_Account_Update_Contact_Info_Zip_Code_Error_Label");

        public static string CreateAccount_Manage_Account_US_STATE_ZERO => AppSession.AppResources.GetString("CreateAccount_Manage_Account_US_STATE_ZERO");

        public static string CreateAccount_Manage_Account_CA_GeoRegion_Label => AppSession.AppResources.GetString("CreateAccount_Manage_Account_CA_GeoRegion_Label");

        public static string AuthenticateLabel => AppSession.AppResources.GetString("AuthenticateLabel");

        public static string addressChangeInformation => AppSession.AppResources.GetString("addressChangeInformation");
        public static string addressYourAddress => AppSession.AppResources.GetString("addressYourAddress");
        public static string biWeeklySubtitle => AppSession.AppResources.GetString("biWeeklySubtitle");
        public static string biWeeklyTitle => AppSession.AppResources.GetString("biWeeklyTitle");
        public static string eMailAddress => AppSession.AppResources.GetString("eMailAddress");
        public static string finalPaymentCannotBeScheduled => AppSession.AppResources.GetString("finalPaymentCannotBeScheduled");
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
        public static string payoff_Address_City_Hint => AppSession.AppResources.GetString("payoff_Address_City_Hint");
        public static string payoff_Address_Street_Hint => AppSession.AppResources.GetString("payoff_Address_Street_Hint");
        public static string payoff_Address_Unit_Hint => AppSession.AppResources.GetString("payoff_Address_Unit_Hint");
        public static string payoff_Address_Zip_Hint => AppSession.AppResources.GetString("payoff_Address_Zip_Hint");
        public static string payoff_Cell_Hint => AppSession.AppResources.GetString("payoff_Cell_Hint");
        public static string payoff_Home_Hint => AppSession.AppResources.GetString("payoff_Home_Hint");
        public static string payoff_Work_Hint => AppSession.AppResources.GetString("payoff_Work_Hint");
        public static string profile10DigitPhoneNumber_Label => AppSession.AppResources.GetString("profile10DigitPhoneNumber_Label");
        public static string termsandconditionsIPS => AppSession.AppResources.GetString("termsandconditionsIPS");
        public static string txtSelectFrequency => AppSession.AppResources.GetString("txtSelectFrequency");
        public static string weeklySubtitle => AppSession.AppResources.GetString("weeklySubtitle");
        public static string weeklyTitle => AppSession.AppResources.GetString("weeklyTitle");
    }
}
