namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the app's string resources, by name.
    /// </summary>
    public static class AppResources
    {
        public static string AccessDeniedNotificationMessage => AppSession.AppResources.GetString(nameof(AccessDeniedNotificationMessage));
        public static string BiometricsPasswordChangeFailureNotificationMessage => AppSession.AppResources.GetString(nameof(BiometricsPasswordChangeFailureNotificationMessage));
        public static string PaperlessGoPaperless => AppSession.AppResources.GetString(nameof(PaperlessGoPaperless));
        public static string PaperlessReduceClutter => AppSession.AppResources.GetString(nameof(PaperlessReduceClutter));
        public static string PaperlessGetStarted => AppSession.AppResources.GetString(nameof(PaperlessGetStarted));
    }
}
