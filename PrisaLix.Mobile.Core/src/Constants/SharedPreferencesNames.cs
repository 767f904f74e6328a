namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Keys of the settings kept in the device preferences.
    /// </summary>
    public static class SharedPreferencesNames
    {
        public const string AskForBiometrics = "AskForBiometrics";
        public const string HidePasswordChange = "HidePasswordChange";
        /// <summary>
        /// The email whose password is kept for biometric sign-in (kept as PersistObject writes).
        /// </summary>
        public const string BiometricsEmailId = "BiometricsEmailId";
    }
}
