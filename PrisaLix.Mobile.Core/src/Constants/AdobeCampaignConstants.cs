/*
 * Key names and values for tracking campaign messages, plus one integration key for each platform.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class AdobeCampaignConstants
    {
        public const string DeliveryIdKey = "_dId";
        public const string MessageIdKey = "_mId";
        public const string MessageBodyKey = "_msg";
        /// <summary>
        /// Held as the string "2", not a number, so it is compared as text.
        /// </summary>
        public const string NotifictionOpenedTrackingValue = "2";
        public const string iOSDorrizoIntegrationKey = "YOUR_IOS_DORRIZO_INTEGRATION_KEY";
        public const string AndroidDorrizoIntegrationKey = "YOUR_ANDROID_DORRIZO_INTEGRATION_KEY";
    }
}
