/*
 * Shows one logo image from the bundle, pinned to the view's top and bottom, centred across it and
 * fixed at 30 points high, so the logo's height sets the view's own height.
 */
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The payment provider's logo shown under a payment's submit button.
    /// </summary>
    public sealed class PaymentSponsorView : UIView
    {
        /// <summary>
        /// With autoresizing masks off, only the anchors set in the constructor position the logo.
        /// </summary>
        public readonly UIImageView LogoView = new UIImageView
        {
            ContentMode = UIViewContentMode.ScaleAspectFit,
            AccessibilityLabel = "SpeedPay",
            TranslatesAutoresizingMaskIntoConstraints = false,
        };

        public PaymentSponsorView()
        {
            LogoView.Image = UIImage.FromBundle(ImageFileNames.SpeedPayLogo);
            AddSubview(LogoView);
            LogoView.TopAnchor.ConstraintEqualTo(TopAnchor).Active = true;
            LogoView.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
            LogoView.CenterXAnchor.ConstraintEqualTo(CenterXAnchor).Active = true;
            LogoView.HeightAnchor.ConstraintEqualTo(30).Active = true;
        }
    }
}
