using System.Collections.Specialized;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Chatbot deep link. Parameters are decoded by the base constructor (none when the link does
    /// not decode) and then read here.
    /// </summary>
    public sealed class ChatbotNavigator : UrlNavigator
    {
        public ChatbotNavigator(string url) : base(url)
        {
            Initialize();
        }

        /// <summary>
        /// Treating the conversationId as a string. Although presently a "guid" it could be a mechanism for passing a conversationId prior to guid value
        /// </summary>
        /// <value>The conversation identifier.</value>
        public string ConversationId { get; private set; }
        public ChatBotAppId AppId { get; private set; }
        public string ReturnUrl { get; private set; }
        /// <summary>
        /// ChatbotError has a public setter but a private getter, so code outside this class can
        /// only write it.
        /// </summary>
        public ChatbotError? ChatbotError { private get; set; }

        private ChatbotInvokingElement _invokingElement;

        /// <summary>
        /// Chooses the chat to open; WithParameters opens it.
        /// </summary>
        public ChatbotNavigator NavigateAsync(ChatbotInvokingElement invokingElement)
        {
            _invokingElement = invokingElement;
            return this;
        }

        public System.Threading.Tasks.Task WithParameters(CommonChatbotParameter parameter)
        {
            return MvvmCross.Mvx.IoCProvider.Resolve<Services.IWelraRaMessagingService>().RequestMessagingClient();
        }

        #region ParseParameters
        protected sealed override void ParseParameters(NameValueCollection parameters)
        {
            ConversationId = parameters?[ChatbotNavigationArgsKeys.ConversationId];
            // The app id is converted from its string form by the EnumFromString extension.
            AppId = (parameters?[ChatbotNavigationArgsKeys.AppId]).EnumFromString<ChatBotAppId>();
            ReturnUrl = parameters?[ChatbotNavigationArgsKeys.ReturnUrl];

            // Only the conversation id decides validity. This overwrites the base's decode result,
            // so a missing or blank id marks the link invalid.
            var isValidConvoId = !string.IsNullOrWhiteSpace(ConversationId);

            IsValid = isValidConvoId;
        }
        #endregion
    }
}
