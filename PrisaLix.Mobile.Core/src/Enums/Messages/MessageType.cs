namespace PrisaLix.Mobile.Core.Enums.Messages
{
    /// <summary>
    /// The kind of message a notification carries.
    /// </summary>
    public enum MessageType
    {
        Error
    }
}
