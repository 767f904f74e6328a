/*
 * Holds three values that are set once in the constructor and cannot change after: a device
 * helper, the element that opened the chatbot, and whether the chatbot's view-payment button was
 * tapped.
 */
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class ChatbotInvokingElementModel
    {
        public ChatbotInvokingElementModel(IDeviceHelper deviceHelper, ChatbotInvokingElement invokingElement, bool chatbotViewPaymentButtonTapped)
        {
            DeviceHelper = deviceHelper;
            InvokingElement = invokingElement;
            ChatbotViewPaymentButtonTapped = chatbotViewPaymentButtonTapped;
        }

        public IDeviceHelper DeviceHelper { get; }

        public ChatbotInvokingElement InvokingElement { get; }

        public bool ChatbotViewPaymentButtonTapped { get; }
    }
}
