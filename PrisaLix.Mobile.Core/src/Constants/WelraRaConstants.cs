/*
 * Messaging type, application name and brand identifier for in-app messaging.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class WelraRaConstants
    {
        public const string MessagingType = "InApp";
        public const string Application = "MyAccount Mobile";
        public const string BrandId = "YOUR_WELRARA_BRAND_ID";
    }
}
