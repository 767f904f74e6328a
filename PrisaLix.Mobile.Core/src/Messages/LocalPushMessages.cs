namespace PrisaLix.Mobile.Core.Messages
{
    /// <summary>
    /// Types of the notifications the app posts on the device itself.
    /// </summary>
    public enum LocalPushMessages
    {
        SessionInactive
    }
}
