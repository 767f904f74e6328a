namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Kinds of the push notifications the app follows.
    /// </summary>
    public enum NotificationTypes
    {
        Announcements,
        FiveDayPayment
    }
}
