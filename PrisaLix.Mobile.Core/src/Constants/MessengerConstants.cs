namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The keys of the messages the screens listen for; {0} is the receiving view model's name.
    /// </summary>
    public static class MessengerConstants
    {
        public const string ShowNotification = "ShowNotification_{0}";
        public const string HideNotificationsByType = "HideNotificationsByType_{0}";
        public const string HideNotifications = "HideNotifications_{0}";
        public const string HideNotification = "HideNotification_{0}";
        public const string SendMessage = "SendMessage";
        public const string UnsubscribeMessage = "UnsubscribeMessage";
        public const string ShowStaticNotification = "ShowStaticNotification_{0}";
        public const string HideStaticNotification = "HideStaticNotification_{0}";
    }
}
