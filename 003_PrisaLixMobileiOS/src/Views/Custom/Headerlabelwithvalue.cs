/*
 * Stacks a header label above a value label inside a vertical stack that fills the view, with both
 * labels wrapping words over as many lines as needed. The default constructor builds and pins the
 * stack; the identifier constructor chains to it and only then sets the labels' accessibility
 * identifiers.
 */
using System.Drawing;
using Foundation;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class HeaderLabelWIthValue : UIView
    {
        /// <summary>
        /// Fill alignment and distribution let each label take the stack's full width, with
        /// SizeSmall between them.
        /// </summary>
        private readonly UIStackView VerticallStack = new UIStackView
        {
            Axis = UILayoutConstraintAxis.Vertical,
            Alignment = UIStackViewAlignment.Fill,
            Distribution = UIStackViewDistribution.Fill,
            Spacing = MiviToAppStyle.SizeSmall
        };

        public readonly UILabel HeaderLabel = new PaddedLabel
        {
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            TextColor = MiviToAppStyle.SlateGray,
            Font = MiviToAppStyle.SemiLargeRegular
        };

        public readonly UILabel ValueLabel = new PaddedLabel
        {
            Lines = 0,
            LineBreakMode = UILineBreakMode.WordWrap,
            TextColor = MiviToAppStyle.SlateGray,
            Font = MiviToAppStyle.SemiLargeSemibold
        };

        public HeaderLabelWIthValue()
        {
            AddSubview(VerticallStack);

            // Arranged order sets the layout: the header is added first, so it sits above the
            // value.
            VerticallStack.AddArrangedSubview(HeaderLabel);

            VerticallStack.AddArrangedSubview(ValueLabel);

            CreateContraints();
        }

        /// <summary>
        /// Takes the accessibility identifiers of the header and the value.
        /// </summary>
        public HeaderLabelWIthValue(string headerAccessibilityId, string valueAccessibilityId)
            : this()
        {
            HeaderLabel.AccessibilityIdentifier = headerAccessibilityId;
            ValueLabel.AccessibilityIdentifier = valueAccessibilityId;
        }

        private void CreateContraints()
        {
            // All four edges are pinned flush, so the view's size follows the stack and its
            // labels.
            VerticallStack.TopAnchor.ConstraintEqualTo(TopAnchor).Active = true;
            VerticallStack.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
            VerticallStack.LeadingAnchor.ConstraintEqualTo(LeadingAnchor).Active = true;
            VerticallStack.TrailingAnchor.ConstraintEqualTo(TrailingAnchor).Active = true;
        }
    }
}
