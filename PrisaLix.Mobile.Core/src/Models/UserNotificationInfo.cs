namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A notice for the user, optionally tied to one account and offering one action.
    /// </summary>
    public sealed class UserNotificationInfo
    {
        public UserNotificationInfo(string message, string title, UserNotificationCategory category, long accountNumber = 0, UserNotificationAction action = null, object data = null)
        {
            Message = message;
            Title = title;
            Category = category;
            AccountNumber = accountNumber;
            Action = action;
            Data = data;
        }

        public string Message { get; }

        public string Title { get; }

        public UserNotificationCategory Category { get; }

        /// <summary>
        /// The account the notice belongs to only; 0 for a notice of the whole app.
        /// </summary>
        public long AccountNumber { get; }

        public UserNotificationAction Action { get; }

        public object Data { get; }
    }

    public sealed class UserNotificationAction
    {
        public NotificationUserActions Action { get; set; }

        public object Data { get; set; }
    }

    public enum UserNotificationCategory
    {
        PrimaryPayNotActive,
        CashRewardWarningNotActive,
        PaymentMethodDeleted
    }

    public enum NotificationUserActions
    {
        PrimaryPayAutoEnroll,
        RedeemCashReward
    }
}
