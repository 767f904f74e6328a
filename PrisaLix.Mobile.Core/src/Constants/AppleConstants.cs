/*
 * Holds the Apple app identifier as one string constant.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class AppleConstants
    {
        public const string AppleId = "YOUR_APPLE_APP_ID";
    }
}
