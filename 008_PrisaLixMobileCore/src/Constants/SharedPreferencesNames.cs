namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Keys of the settings kept in the device preferences.
    /// </summary>
    public static class SharedPreferencesNames
    {
        public const string AskForBiometrics = "AskForBiometrics";
        public const string HidePasswordChange = "HidePasswordChange";
    }
}
