using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// A message sent under a key (see MessengerConstants), carrying its content.
    /// </summary>
    public sealed class KeyedMessage : MvxMessage
    {
        public KeyedMessage(object sender, string key, object content) : base(sender)
        {
            Key = key;
            Content = content;
        }

        public string Key { get; }

        public object Content { get; }
    }
}
