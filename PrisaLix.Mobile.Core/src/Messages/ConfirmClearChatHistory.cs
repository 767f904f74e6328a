using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Asks the chat screen to confirm clearing the conversation's history.
    /// </summary>
    public sealed class ConfirmClearChatHistory : MvxMessage
    {
        public ConfirmClearChatHistory(object sender) : base(sender)
        {
        }
    }
}
