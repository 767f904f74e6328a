namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class SupportResources
    {
        public static string Support => AppSession.AppResources.GetString(nameof(Support));
    }
}
