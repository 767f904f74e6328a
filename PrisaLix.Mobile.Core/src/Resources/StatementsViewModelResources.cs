namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class StatementsViewModelResources
    {
        public static string Statements => AppSession.AppResources.GetString(nameof(Statements));
    }
}
