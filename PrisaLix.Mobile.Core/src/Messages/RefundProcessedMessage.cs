using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Messenger message sent after a refund was claimed.
    /// </summary>
    public sealed class RefundProcessedMessage : MvxMessage
    {
        public RefundProcessedMessage(object sender, decimal refundTotal) : base(sender)
        {
            RefundTotal = refundTotal;
        }

        public decimal RefundTotal { get; }
    }
}
