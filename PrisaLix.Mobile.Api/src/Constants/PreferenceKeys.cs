namespace PrisaLix.Mobile.Api.Constants
{
    /// <summary>
    /// Keys of the values kept in Preferences.
    /// </summary>
    public static class PreferenceKeys
    {
        public const string AccessToken = "AccessToken";
        public const string RefreshToken = "RefreshToken";
        public const string ClaimsToken = "ClaimsToken";
        public const string TokenExpiresDate = "TokenExpiresDate";
    }
}
