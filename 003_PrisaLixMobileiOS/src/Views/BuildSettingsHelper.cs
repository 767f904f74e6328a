using PrisaLix.Mobile.Models.AppSettings;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The kind of build, from the app's settings. The settings carry no private-beta or
    /// policy-only flag, so this build is neither.
    /// </summary>
    public static class BuildSettingsHelper
    {
        public static bool IsInPrivateBeta(AppSettings settings) => false;

        public static bool IsInPolicyOnlyMode(AppSettings settings) => false;
    }
}
