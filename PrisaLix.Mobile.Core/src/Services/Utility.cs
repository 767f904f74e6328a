namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Reads the app's string resources.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The text the resources hold for the key; the value itself when it is no key.
        /// </summary>
        public static string GetResourceValue(string keyOrText) => AppSession.AppResources.GetString(keyOrText) ?? keyOrText;
    }
}
