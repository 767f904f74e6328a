using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class WalletCardView
    {
        private UIButton _rightButton;

        /// <summary>
        /// The card's edit button, at its right end; made and added on first use.
        /// </summary>
        public UIButton RightButton
        {
            get
            {
                if (_rightButton == null)
                {
                    _rightButton = new UIButton(UIButtonType.System) { AccessibilityIdentifier = "WalletCardViewEditButton" };
                    _rightButton.SetTitle("Edit", UIControlState.Normal);
                    _mainStackView.Stack.AddArrangedSubview(_rightButton);
                }
                return _rightButton;
            }
        }
    }
}
