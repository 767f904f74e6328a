namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class DashboardResources
    {
        public static string AbbreviatedPageTitle => AppSession.AppResources.GetString(nameof(AbbreviatedPageTitle));
    }
}
