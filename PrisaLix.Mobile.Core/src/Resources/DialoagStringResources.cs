namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class DialoagStringResources
    {
        public static string NoButton => AppSession.AppResources.GetString(nameof(NoButton));
        public static string UnlinkAccountMessage => AppSession.AppResources.GetString(nameof(UnlinkAccountMessage));
        public static string UnlinkAccountTitle => AppSession.AppResources.GetString(nameof(UnlinkAccountTitle));
        public static string YesButton => AppSession.AppResources.GetString(nameof(YesButton));
    }
}
