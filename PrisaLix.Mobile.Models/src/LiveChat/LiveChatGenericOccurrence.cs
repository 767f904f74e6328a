namespace PrisaLix.Mobile.Models.LiveChat
{
    /// <summary>
    /// Something the live-chat SDK reported, named by the analytic it is tracked under.
    /// </summary>
    public class LiveChatGenericOccurrence
    {
        public string Analytic { get; set; }
    }

    /// <summary>
    /// The live-chat sign-in failed; AuthError holds the SDK's message.
    /// </summary>
    public class WelraRaAuthError : LiveChatGenericOccurrence
    {
        public string AuthError { get; set; }
    }
}
