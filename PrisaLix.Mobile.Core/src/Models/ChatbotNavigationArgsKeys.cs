namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Query parameter names of a chatbot link.
    /// </summary>
    public static class ChatbotNavigationArgsKeys
    {
        public const string ConversationId = "conversationId";
        public const string AppId = "appId";
        public const string ReturnUrl = "returnUrl";
    }
}
