/*
 * Each property returns, on every read, the string resource whose key is the property's own name
 * taken through nameof. A property and its resource entry must therefore be renamed together.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class LocalizationResources
    {
        /// <summary>
        /// Reads the key Cancel. CancelButton and ButtonCancel in other classes are separate
        /// resource entries, not this one.
        /// </summary>
        public static string Cancel => AppSession.AppResources.GetString(nameof(Cancel));
        public static string Chat_Resolve_Question => AppSession.AppResources.GetString(nameof(Chat_Resolve_Question));
        public static string DealerInfo_PageTitle => AppSession.AppResources.GetString(nameof(DealerInfo_PageTitle));
        public static string DocumentCenter_PageTitle => AppSession.AppResources.GetString(nameof(DocumentCenter_PageTitle));
        public static string Live_Chat_PageTitle => AppSession.AppResources.GetString(nameof(Live_Chat_PageTitle));
        public static string Mark_Urgent => AppSession.AppResources.GetString(nameof(Mark_Urgent));
        /// <summary>
        /// The three Mark_Urgent keys differ only by suffix. Each is its own entry, and the
        /// underscores stay in the key exactly as written.
        /// </summary>
        public static string Mark_Urgent_Question => AppSession.AppResources.GetString(nameof(Mark_Urgent_Question));
        public static string Mark_Urgent_Question_Title => AppSession.AppResources.GetString(nameof(Mark_Urgent_Question_Title));
        public static string Need_Urgent => AppSession.AppResources.GetString(nameof(Need_Urgent));
        public static string Resolve => AppSession.AppResources.GetString(nameof(Resolve));
        public static string Resolved_Question_Title => AppSession.AppResources.GetString(nameof(Resolved_Question_Title));
        public static string Settings_Delete_Profile_PageTitle => AppSession.AppResources.GetString(nameof(Settings_Delete_Profile_PageTitle));
    }
}
