using MvvmCross.Plugin.Messenger;

namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Messenger message asking to dial a phone number.
    /// </summary>
    public sealed class CallDialMessage : MvxMessage
    {
        public CallDialMessage(object sender, string phoneNumber) : base(sender)
        {
            PhoneNumber = phoneNumber;
        }

        public string PhoneNumber { get; }
    }
}
