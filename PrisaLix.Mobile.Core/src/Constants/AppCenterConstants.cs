/*
 * Holds the App Center app secret for each platform.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class AppCenterConstants
    {
        public const string IosAppSecret = "YOUR_IOS_APPCENTER_SECRET";

        public const string AndroidAppSecret = "YOUR_ANDROID_APPCENTER_SECRET";
    }
}
