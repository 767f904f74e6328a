/*
 * Exposes view-model texts as static properties whose getters pass the property's own name,
 * through nameof, to AppSession.AppResources.GetString. Each read makes a fresh lookup, and
 * nothing is cached here. Renaming a property renames the key it reads, so the resource entry must
 * be renamed with it.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class LocalizableStrings
    {
        public static string DoneButton => AppSession.AppResources.GetString(nameof(DoneButton));
        public static string ErrorTitle => AppSession.AppResources.GetString(nameof(ErrorTitle));
        public static string HideNoticeAlertMessage => AppSession.AppResources.GetString(nameof(HideNoticeAlertMessage));
        public static string HideNoticeAlertTitle => AppSession.AppResources.GetString(nameof(HideNoticeAlertTitle));
        public static string VehicleAccountDetailsView_RedirectAlert_LaterBtn => AppSession.AppResources.GetString(nameof(VehicleAccountDetailsView_RedirectAlert_LaterBtn));
        /// <summary>
        /// The _M and _T suffixes are part of the keys as written, and GetString receives them
        /// verbatim.
        /// </summary>
        public static string VehicleAccountDetailsView_RedirectAlert_M => AppSession.AppResources.GetString(nameof(VehicleAccountDetailsView_RedirectAlert_M));
        public static string VehicleAccountDetailsView_RedirectAlert_NowBtn => AppSession.AppResources.GetString(nameof(VehicleAccountDetailsView_RedirectAlert_NowBtn));
        public static string VehicleAccountDetailsView_RedirectAlert_T => AppSession.AppResources.GetString(nameof(VehicleAccountDetailsView_RedirectAlert_T));
        public static string VehicleActNav => AppSession.AppResources.GetString(nameof(VehicleActNav));
        public static string WesternUnionNoticeViewModel_Title => AppSession.AppResources.GetString(nameof(WesternUnionNoticeViewModel_Title));
        public static string Yes => AppSession.AppResources.GetString(nameof(Yes));
        public static string No => AppSession.AppResources.GetString(nameof(No));

        /// <summary>
        /// Texts of the notifications the app posts itself.
        /// </summary>
        public static class Resources
        {
            /// <summary>
            /// nameof yields only the simple member name, so this reads the key LocalPushMessage,
            /// with no Resources or LocalizableStrings prefix. A same-named property in any other
            /// class would read the same resource entry.
            /// </summary>
            public static string LocalPushMessage => AppSession.AppResources.GetString(nameof(LocalPushMessage));
            public static string ShortAppName => AppSession.AppResources.GetString(nameof(ShortAppName));
        }
    }
}
