/*
 * Channel a notification subscription uses: Email is 0 and Sms is 1.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum NotificationSubscriptionType
    {
        Email,
        Sms
    }
}
