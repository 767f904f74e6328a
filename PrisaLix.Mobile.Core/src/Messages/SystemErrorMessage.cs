/*
 * Messenger message that carries a system error condition, set after construction, from its sender
 * to subscribers.
 */
using PrisaLix.Mobile.Api.Enums;
using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    public sealed class SystemErrorMessage : MvxMessage
    {
        public SystemErrorMessage(object sender) : base(sender)
        {
        }

        public SystemErrorCondition SystemErrorCondition { get; set; }
    }
}
