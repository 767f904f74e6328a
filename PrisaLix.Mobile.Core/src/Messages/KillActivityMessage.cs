using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Screens still running on top of the dashboard are to end.
    /// </summary>
    public sealed class KillActivityMessage : MvxMessage
    {
        public KillActivityMessage(object sender) : base(sender)
        {
        }
    }
}
