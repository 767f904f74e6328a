using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// A message that a screen is asked to send on, with its sender.
    /// </summary>
    public sealed class BaseMessenger
    {
        public MvxMessage MessageMessage { get; set; }

        public object Sender { get; set; }
    }
}
