using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Messenger message telling the rewards mediator to drop its cached points.
    /// </summary>
    public sealed class ClearRewardsCacheMessage : MvxMessage
    {
        public ClearRewardsCacheMessage(object sender) : base(sender)
        {
        }
    }
}
