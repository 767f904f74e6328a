using System.Globalization;

namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// Reads the app's localized strings by key.
    /// </summary>
    public static class Localizer
    {
        public static string GetString(string key) => AppSession.AppResources.GetString(key);

        /// <summary>
        /// The direction the app's language reads in.
        /// </summary>
        public static ReadingOrder ReadingOrder => CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? ReadingOrder.RightToLeft : ReadingOrder.LeftToRight;
    }
}
