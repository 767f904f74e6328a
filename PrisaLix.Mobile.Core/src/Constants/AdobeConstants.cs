/*
 * Holds the Adobe Launch app identifier as one string constant.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class AdobeConstants
    {
        public const string AppId = "YOUR_ADOBE_LAUNCH_APP_ID";
    }
}
