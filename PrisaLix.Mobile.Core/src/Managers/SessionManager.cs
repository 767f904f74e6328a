namespace PrisaLix.Mobile.Core.Managers
{
    /// <summary>
    /// State of the signed-in session shared by the screens.
    /// </summary>
    public static class SessionManager
    {
        public static bool LiveChatContinuationRequested { get; set; }
    }
}
