using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Messenger message sent when the reward points changed.
    /// </summary>
    public sealed class RewardsUpdatedMessage : MvxMessage
    {
        public RewardsUpdatedMessage(object sender) : base(sender)
        {
        }
    }
}
