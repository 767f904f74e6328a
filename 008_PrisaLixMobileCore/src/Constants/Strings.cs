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
    }
}
