using CoreGraphics;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base.Payment
{
    public abstract partial class BasePaymentAmountViewController<TPaymentAmountViewModel>
    {
        private UIToolbar _inputAccessoryToolbar;

        /// <summary>
        /// The bar over the amount keypad, with Done; made on first use.
        /// </summary>
        protected UIToolbar InputAccessoryToolbar => _inputAccessoryToolbar ?? (_inputAccessoryToolbar = AccessoryToolBarHelper.CreateNavigationAccessoryToolbar());

        /// <summary>
        /// The payment provider's logo, kept at the bottom right of the buttons.
        /// </summary>
        private void DrawSpeedPayLogoContainer()
        {
            _speedPayLogoContainer?.RemoveFromSuperview();

            var logo = new UIImageView
            {
                Image = UIImage.FromBundle("logo/speedpay_logo"),
                ContentMode = UIViewContentMode.ScaleAspectFit,
                AccessibilityLabel = "SpeedPay"
            };
            logo.Frame = new CGRect(0, 0, 0, 30);
            _speedPayLogoContainer = new StickToBottomWrapperView(logo);
        }

        /// <summary>
        /// The four amount rows (max available, past due, total due, monthly due), all as wide as
        /// the selected-amount row, each identified by the given id and its kind.
        /// </summary>
        private void DrawRadioContainerWidthEqualWidthOfSelectedAmountView(string accessibilityID, out RadioButtonView maxAvailable, out RadioButtonView pastDue, out RadioButtonView totalDue, out RadioButtonView monthlyDue, string topHeaderAccessibilityID, string bottomValueAccessibilityID, string bottomRightValueAccessibilityID)
        {
            maxAvailable = CreateAmountRow(accessibilityID, "MaxAvailable");
            pastDue = CreateAmountRow(accessibilityID, "PastDue");
            totalDue = CreateAmountRow(accessibilityID, "TotalDue");
            monthlyDue = CreateAmountRow(accessibilityID, "MonthlyDue");
        }

        private static RadioButtonView CreateAmountRow(string accessibilityID, string kind)
        {
            return new RadioButtonView { AccessibilityIdentifier = accessibilityID + kind };
        }

        /// <summary>
        /// Scrolls the screen so the other-amount row and its keypad entry are in view.
        /// </summary>
        private void ScrollToOtherAmountRadioPosition()
        {
            var scrollView = _otherAmountRadio?.Superview;
            while (scrollView != null && !(scrollView is UIScrollView))
                scrollView = scrollView.Superview;

            if (scrollView is UIScrollView scroll)
                scroll.ScrollRectToVisible(_otherAmountRadio.ConvertRectToView(_otherAmountRadio.Bounds, scroll), true);
        }
    }
}
