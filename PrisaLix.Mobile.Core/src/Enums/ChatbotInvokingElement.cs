namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Where the chat was opened from.
    /// </summary>
    public enum ChatbotInvokingElement
    {
        LoginIssue
    }
}
