using PrisaLix.Mobile.Core.Messages;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// A notification the app posts on the device itself.
    /// </summary>
    public sealed class FCMNotificationMessage
    {
        public string Title { get; set; }

        public string Body { get; set; }

        public string Sound { get; set; }

        public LocalPushMessages Type { get; set; }
    }
}
