using System;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Small helpers the composed views use: moving a view into a stack and checking that a
    /// control is there to be laid out and bound.
    /// </summary>
    public static class ViewToolkitExtensions
    {
        /// <summary>
        /// Takes the view out of its current parent and appends it to the stack. A missing view is
        /// skipped.
        /// </summary>
        public static void TransferTo(this UIView view, UIStackView stack)
        {
            if (view == null)
                return;

            view.RemoveFromSuperview();
            stack.AddArrangedSubview(view);
        }

        public static bool IsNullOrUiImageViewWithInvalidImage(this UIImageView imageView)
        {
            return imageView == null || imageView.Image == null;
        }

        public static bool IsNullOrInvalidLabel(this UILabel label)
        {
            return label == null;
        }

        public static bool IsNullOrInvalidButton(this UIButton button)
        {
            return button == null;
        }

        /// <summary>
        /// Sizes the image view to its image.
        /// </summary>
        public static void MakeContentImageSize(this UIImageView imageView)
        {
            if (imageView?.Image == null)
                return;

            imageView.Frame = new CoreGraphics.CGRect(imageView.Frame.Location, imageView.Image.Size);
            imageView.ContentMode = UIViewContentMode.Center;
        }

        /// <summary>
        /// No border and a clear background: the button reads as a link.
        /// </summary>
        public static void MakeBorderless(this PaddedButton button)
        {
            button.ShowBorder = false;
            button.BackgroundColor = UIColor.Clear;
        }

        /// <summary>
        /// Body text: regular 16 point, black.
        /// </summary>
        public static void MakeBody(this UILabel label)
        {
            label.Font = UIFont.SystemFontOfSize(16);
            label.TextColor = UIColor.Black;
        }

        /// <summary>
        /// A smaller link-coloured text under a title.
        /// </summary>
        public static void MakeSubLink(this UILabel label)
        {
            label.Font = UIFont.SystemFontOfSize(14);
            label.TextColor = UIColor.FromRGB(0x00, 0x3D, 0x79);
        }

        /// <summary>
        /// Pins the left and right edges to the superview's, inset by the margins.
        /// </summary>
        public static void PinToSides(this UIView view, nfloat left, nfloat right)
        {
            view.Superview.AddConstraints(view.AtLeftOf(view.Superview, left), view.AtRightOf(view.Superview, right));
        }

        /// <summary>
        /// Pins the sides to the parent's and centres the view vertically, moved by the offset.
        /// </summary>
        public static void PinToSidesCenterVertical(this UIView view, UIView parent, nfloat sides, nfloat offset)
        {
            parent.AddConstraints(view.AtLeftOf(parent, sides), view.AtRightOf(parent, sides), view.WithSameCenterY(parent).Plus(offset));
        }

        public static void TrySetContentCompressionResistancePriority(this UIView view, float priority)
        {
            view.SetContentCompressionResistancePriority(priority, UILayoutConstraintAxis.Horizontal);
        }

        public static void TrySetContentHuggingPriority(this UIView view, float priority)
        {
            view.SetContentHuggingPriority(priority, UILayoutConstraintAxis.Horizontal);
        }

        public static void AddArrangedSubviews(this UIStackView stack, params UIView[] views)
        {
            foreach (var view in views)
                stack.AddArrangedSubview(view);
        }

        /// <summary>
        /// Insets the stack's arranged views by the margins.
        /// </summary>
        public static void SetLayoutMargins(this UIStackView stack, UIEdgeInsets margins)
        {
            stack.LayoutMargins = margins;
            stack.LayoutMarginsRelativeArrangement = true;
        }

        /// <summary>
        /// Sizes the button to its title.
        /// </summary>
        public static void ResizeToFit(this UIButton button)
        {
            button.SizeToFit();
        }

        /// <summary>
        /// Keeps the view at least the given height.
        /// </summary>
        public static void SetMinimumHeightConstraint(this UIView view, nfloat height)
        {
            view.AddConstraints(view.Height().GreaterThanOrEqualTo(height));
        }

        /// <summary>
        /// The screen's primary call-to-action button: blue, white title.
        /// </summary>
        public static PaddedButton GetPrimaryButtonStyle(this UIViewController controller)
        {
            var button = new PaddedButton(PaddedButton.PaddedButtonType.Primary);
            button.SetTitleColor(UIColor.White, UIControlState.Normal);
            return button;
        }

        /// <summary>
        /// Makes the view a one-point grey divider as wide as the other view less the margin.
        /// </summary>
        public static UIView WithAccessAsDividerForViewWithMargin(this UIView divider, UIView view, nfloat margin)
        {
            divider.BackgroundColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
            divider.Frame = new CoreGraphics.CGRect(0, 0, view.Frame.Width - margin, 1);
            divider.AccessibilityElementsHidden = true;
            return divider;
        }
    }
}
