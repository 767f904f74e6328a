namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Parts of the app's navigation links.
    /// </summary>
    public static class UrlNavigation
    {
        /// <summary>
        /// Separates the base64 encoded parameters of a link from what comes before them.
        /// </summary>
        public const string PreBase64Splitter = "nav=";
    }
}
