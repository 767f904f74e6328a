/*
 * Shows a horizontal row of caption label, optional image and value label, read left to right. The
 * image sits in a wrapper view that starts hidden, has the same width as the value label and ends
 * 10 points before it. The wrapper is created only when an image accessibility id is passed.
 */
using PureLayout.Net;
using UIKit;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Views.Base;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class FieldLabelWithValueAndImageView : UIView
    {
        private readonly UIStackView HorizontalStack = new UIStackView();
        public readonly UILabel FieldLabel = new UILabel();
        public readonly UILabel ValueLabel = new UILabel();

        public readonly UIImageView ValueImageView = new UIImageView();
        private UIView ImageAndValueWrapper;

        /// <summary>
        /// Builds no subviews: the labels exist, but they are never added or constrained.
        /// </summary>
        public FieldLabelWithValueAndImageView() : base() { }

        public FieldLabelWithValueAndImageView(string fieldAccessibilityId, string imageAccessibilityId, string textAccessibilityId) : base()
        {
            FieldLabel.AccessibilityIdentifier = fieldAccessibilityId;
            ValueLabel.AccessibilityIdentifier = textAccessibilityId;
            ValueImageView.AccessibilityIdentifier = imageAccessibilityId;

            HorizontalStack.AddArrangedSubview(FieldLabel);

            // A null image id means no wrapper, so CreateContraints skips all image constraints.
            if (imageAccessibilityId != null)
            {
                ImageAndValueWrapper = new UIView();
                ImageAndValueWrapper.AddSubview(ValueImageView);
                // The wrapper starts hidden; a caller has to unhide it for the image to show.
                ImageAndValueWrapper.Hidden = true;

                HorizontalStack.AddArrangedSubview(ImageAndValueWrapper);
            }

            HorizontalStack.AddArrangedSubview(ValueLabel);

            AddSubview(HorizontalStack);

            CreateContraints();
        }

        private void CreateContraints()
        {
            HorizontalStack.Axis = UILayoutConstraintAxis.Horizontal;

            HorizontalStack.AutoPinEdgesToSuperviewEdges();

            // The value label's right edge is held to the stack's right edge.
            ValueLabel.AutoPinEdge(ALEdge.Right, ALEdge.Right, HorizontalStack);

            if (ImageAndValueWrapper != null)
            {
                ValueImageView.AutoMatchDimension(ALDimension.Height, ALDimension.Height, ImageAndValueWrapper);
                ValueImageView.AutoPinEdge(ALEdge.Right, ALEdge.Right, ImageAndValueWrapper);
                ValueImageView.AutoCenterInSuperview();
                // Right content mode draws the image at its own size against the wrapper's right
                // edge, next to the value.
                ValueImageView.ContentMode = UIViewContentMode.Right;

                // For example, an 80-point-wide value label gives an 80-point wrapper, whose right
                // edge sits 10 points left of the label.
                ImageAndValueWrapper.AutoMatchDimension(ALDimension.Width, ALDimension.Width, ValueLabel);

                // Add space between image and value
                ImageAndValueWrapper.AutoPinEdge(ALEdge.Right, ALEdge.Left, ValueLabel, -10);
            }
        }
    }
}
