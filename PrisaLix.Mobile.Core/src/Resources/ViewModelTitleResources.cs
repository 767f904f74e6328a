namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class ViewModelTitleResources
    {
        public static string WebViewTitle => AppSession.AppResources.GetString(nameof(WebViewTitle));
    }
}
