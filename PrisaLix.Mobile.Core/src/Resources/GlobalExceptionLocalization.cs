namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class GlobalExceptionLocalization
    {
        public static string ErrorUnknownMessage => AppSession.AppResources.GetString(nameof(ErrorUnknownMessage));
    }
}
