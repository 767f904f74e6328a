namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class LoginPageDashboardResources
    {
        public static string UNENROLL_BIOMETRICS => AppSession.AppResources.GetString(nameof(UNENROLL_BIOMETRICS));
    }
}
