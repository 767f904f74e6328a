using UIKit;

namespace PrisaLix.Mobile.iOS.Util
{
    /// <summary>
    /// The device as the screens lay out against it and as the chat names it.
    /// </summary>
    public static class DeviceInformation
    {
        const double _navigationBarHeight = 44;

        public const string USER_AGENT = "PrisaLix iOS";

        /// <summary>
        /// The system and model, e.g. "iOS 15.0; iPhone".
        /// </summary>
        public static string DeviceInformationString => $"{UIDevice.CurrentDevice.SystemName} {UIDevice.CurrentDevice.SystemVersion}; {UIDevice.CurrentDevice.Model}";

        /// <summary>
        /// The height of the status area and the navigation bar together.
        /// </summary>
        public static nfloat GetNavigationBarHeight()
        {
            var top = UIApplication.SharedApplication?.KeyWindow?.SafeAreaInsets.Top ?? 0;
            return (nfloat)(top + _navigationBarHeight);
        }
    }
}
