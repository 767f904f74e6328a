using PrisaLix.Mobile.Core;

namespace PrisaLix.Mobile.iOS.Style
{
    /// <summary>
    /// Label texts read from the app's string resources by id; an id with no text gives the id.
    /// </summary>
    public static class AssetHelper
    {
        public static string GetLabel(string labelId)
        {
            return AppSession.AppResources?.GetString(labelId) ?? labelId;
        }

        public static string GetFormattedLabel(string labelId, params object[] args)
        {
            return string.Format(GetLabel(labelId), args);
        }
    }
}
