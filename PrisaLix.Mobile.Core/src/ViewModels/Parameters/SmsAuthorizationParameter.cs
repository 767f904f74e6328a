/*
 * Base for SMS authorization parameters. It holds an optional chatbot navigator that subclasses
 * can set.
 */
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public abstract class SmsAuthorizationParameter
    {
        ChatbotNavigator chatbotNavigator;

        public ChatbotNavigator ChatbotNavigator
        { get => chatbotNavigator; set => chatbotNavigator = value; }
    }
}
