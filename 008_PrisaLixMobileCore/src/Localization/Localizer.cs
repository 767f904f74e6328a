namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// Reads the app's localized strings by key.
    /// </summary>
    public static class Localizer
    {
        public static string GetString(string key) => AppSession.AppResources.GetString(key);
    }
}
