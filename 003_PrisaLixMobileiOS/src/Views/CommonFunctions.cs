namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Small helpers the web screens share.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// The address as a web view can load it: spaces escaped.
        /// </summary>
        public static string UrlEx(string url) => url?.Replace(" ", "%20");
    }
}
