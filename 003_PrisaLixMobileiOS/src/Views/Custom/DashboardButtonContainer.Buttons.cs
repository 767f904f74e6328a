/*
 * Exposes the container's existing Button as MakePaymentButton. It also builds a Request Payoff
 * button on first access, pinned 20 points in from both sides and 8 points below Button.
 */
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The dashboard's two buttons: Make Payment is the centred button, Request Payoff sits below it.
    /// </summary>
    public sealed partial class DashboardButtonContainer
    {
        private PaddedButton _requestPayoffButton;

        public PaddedButton MakePaymentButton => Button;

        public PaddedButton RequestPayoffButton
        {
            get
            {
                // The button is built once, on the first get. Later gets return the same button,
                // so the subview and its pins are added only once.
                if (_requestPayoffButton == null)
                {
                    _requestPayoffButton = new PaddedButton { Title = PrisaLix.Mobile.Core.Constants.TextConstants.ButtonText_RequestPayoffAmount };
                    AddSubview(_requestPayoffButton);
                    _requestPayoffButton.AutoPinEdgeToSuperviewEdge(ALEdge.Left, 20);
                    _requestPayoffButton.AutoPinEdgeToSuperviewEdge(ALEdge.Right, 20);
                    _requestPayoffButton.AutoPinEdge(ALEdge.Top, ALEdge.Bottom, Button, 8);
                }
                return _requestPayoffButton;
            }
        }
    }
}
