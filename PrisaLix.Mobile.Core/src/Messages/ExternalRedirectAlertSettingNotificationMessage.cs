using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Messenger message sent when the user turned off the external-redirect alert.
    /// </summary>
    public sealed class ExternalRedirectAlertSettingNotificationMessage : MvxMessage
    {
        public ExternalRedirectAlertSettingNotificationMessage(object sender) : base(sender)
        {
        }
    }
}
