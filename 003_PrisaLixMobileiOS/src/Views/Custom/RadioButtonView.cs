/*
 * A radio button with a header label and a value label stacked beside the base class's image. The
 * labels, stack settings, tap overlay and constraints are built when the view first moves to a
 * superview. Later moves only re-enable interaction and restore the outer container if it was
 * taken off. A tap on the overlay or on either label selects the button, calls OnSelect and plays
 * a selection haptic. Tapping an already selected button does nothing. FieldValue is passed to the
 * base's accessibility value.
 */
using System;
using CoreGraphics;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.Models;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.iOS.Adapters;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class RadioButtonView : BaseRadioButtonView
    {
        private IHapticEngine _hapticEngine;
        private UIView _radioView;

        public UILabel TopHeader { get; private set; }
        public UILabel BottomValue { get; private set; }
        public UILabel BottomRightValue { get; private set; }

        public void SetAccessibilityIdentifiers(string thisControlID, string topheaderID, string bottomValueID, string bottomRightValueID = null)
        {
            AccessibilityIdentifier = thisControlID;
            TopHeader.AccessibilityIdentifier = topheaderID;
            BottomValue.AccessibilityIdentifier = bottomValueID;
            // bottomRightValueID only decides whether this runs. The identifier itself is
            // bottomValueID plus "TwoColValue", so "amount" gives "amountTwoColValue".
            if (bottomRightValueID != null && BottomRightValue != null)
                BottomRightValue.AccessibilityIdentifier = bottomValueID + "TwoColValue";
        }

        public sealed override string FieldValue
        {
            set => RadioAccessibilityValue = value;
        }

        public sealed override void MovedToSuperview()
        {
            // Resolved on the first attach from the app's container; Toggle calls it without a
            // null check.
            if (_hapticEngine == null)
                _hapticEngine = IocConfig.Container.Resolve<IHapticEngine>();

            // TopHeader doubles as the flag that the labels and stack settings were already built.
            if (TopHeader == null)
            {
                // top label
                TopHeader = UIHelper.CreateRadioButtonLabel(AssetHelper.GetFormattedLabel(LabelAssetIds.RadioButtonBoxPlaceHolder), LabelStyle.H4Url, 1);
                TopHeader.TextAlignment = UITextAlignment.Left;
                TopHeader.Font = UIHelper.GetFont(FontSizeConstants.Heading4, FontType.Bold);

                // bottom label
                BottomValue = UIHelper.CreateRadioButtonLabel(AssetHelper.GetFormattedLabel(LabelAssetIds.RadioButtonBoxPlaceHolder), LabelStyle.P1UrlMedium, 1);
                BottomValue.Font = UIHelper.GetFont(FontSizeConstants.Heading5);
                BottomValue.TextAlignment = UITextAlignment.Left;

                // Stack View
                HorizontalStackView.Axis = UILayoutConstraintAxis.Vertical;
                HorizontalStackView.Distribution = UIStackViewDistribution.FillEqually;
                HorizontalStackView.Alignment = UIStackViewAlignment.Leading;
                HorizontalStackView.Spacing = PaddingConstants.Small;
                HorizontalStackView.AddArrangedSubviews(TopHeader, BottomValue);
                HorizontalStackView.UserInteractionEnabled = true;
            }
            else
            {
                HorizontalStackView.UserInteractionEnabled = true;
            }

            // The base's RemoveFromSuperview takes the outer container and its icon off; they come
            // back on the next move.
            if (OuterContainer.Superview != this)
            {
                // Inserted at index 0 so it stays behind the stack and overlay. The selection look
                // is then refreshed to match Selected.
                InsertSubview(OuterContainer, 0);
                UpdateSelectedState();
            }

            // The tap overlay, constraints and recognizers are added on the first attach only.
            if (_radioView != null) return;
            var radioView = _radioView = new UIView()
            {
                UserInteractionEnabled = true
            };

            radioView.AddGestureRecognizer(_tapGestureRecognizer);

            AddSubviews(HorizontalStackView, radioView);

            // The stack is placed to the right of the base's ImageView with a medium gap and is
            // inset slightly on the right.
            this.AddConstraints(
                radioView.AtTopOf(this, PaddingConstants.Large),
                radioView.AtBottomOf(this, PaddingConstants.Large),
                radioView.AtLeftOf(this),
                radioView.WithSameHeight(this),
                HorizontalStackView.AtTopOf(this),
                HorizontalStackView.AtBottomOf(this),
                HorizontalStackView.AtLeftOf(this, PaddingConstants.XSmall),
                HorizontalStackView.ToRightOf(ImageView, PaddingConstants.Medium),
                HorizontalStackView.AtRightOf(this, -PaddingConstants.XSmall)
            );

            // Each tap target gets its own recognizer, because a UIKit gesture recognizer is
            // attached to only one view.
            radioView.AddGestureRecognizer(new UITapGestureRecognizer(() => Toggle(this, EventArgs.Empty)));
            TopHeader.AddGestureRecognizer(new UITapGestureRecognizer(() => Toggle(this, EventArgs.Empty)));
            BottomValue.AddGestureRecognizer(new UITapGestureRecognizer(() => Toggle(this, EventArgs.Empty)));
        }

        public sealed override void RemoveFromSuperview()
        {
            // Removes the tap recognizer from this view before the base removal runs.
            RemoveGestureRecognizer(_tapGestureRecognizer);
            base.RemoveFromSuperview();
        }

        private void Toggle(object sender, EventArgs e)
        {
           
            // Selection is one-way here: a tap on a selected button returns before OnSelect and
            // before any haptic.
            if (Selected) return;
            Selected = true;
            OnSelect();
            _hapticEngine.Selection();
        }
    }
}
