/*
 * Carries one settable ChatbotInvokingElementModel as a single parameter object.
 */
namespace PrisaLix.Mobile.Core.Models
{
    public sealed class CommonChatbotParameter
    {
        public ChatbotInvokingElementModel ChatbotInvokingElementModel { get; set; }
    }
}
