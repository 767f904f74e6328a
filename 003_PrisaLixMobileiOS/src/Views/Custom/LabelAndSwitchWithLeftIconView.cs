using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Bordered row of a left icon, a wrapping label and a haptic switch that always starts off.
    /// </summary>
    public sealed class LabelAndSwitchWithLeftIconView : BorderedView
    {
        public UIImageView IconImageView = new PaddedImageView { TranslatesAutoresizingMaskIntoConstraints = false, };
        public UILabel Label = new PaddedLabel
        {
            TextColor = MiviToAppStyle.SlateGray,
            Lines = 0,
            Font = MiviToAppStyle.RegularNormal,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };
        public HapticUISwitch Switch = new HapticUISwitch { OnTintColor = MiviToAppStyle.CornflowerBlueConstant, TranslatesAutoresizingMaskIntoConstraints = false, };

        public LabelAndSwitchWithLeftIconView() : base()
        {
            CreateView();
        }

        public LabelAndSwitchWithLeftIconView(string accessibilityID, string leftLabelAccessibilityID, string rightToggleAccessibilityID) : base(accessibilityID)
        {
            Label.AccessibilityIdentifier = leftLabelAccessibilityID;
            Switch.AccessibilityIdentifier = rightToggleAccessibilityID;
            CreateView();
        }

        /// <summary>
        /// Identified by the accessibility id only; the label's text is bound.
        /// </summary>
        public LabelAndSwitchWithLeftIconView(string accessibilityID) : base(accessibilityID)
        {
            CreateView();
        }

        public bool Visible
        {
            get => !Hidden;
            set => Hidden = !value;
        }

        /// <summary>
        /// A row that is not enabled keeps its look but its switch cannot be changed.
        /// </summary>
        public bool Enabled
        {
            get => Switch.Enabled;
            set => Switch.Enabled = value;
        }

        /// <summary>
        /// The opacity of the parts the user reads and touches (the label and the switch).
        /// </summary>
        public nfloat IntractableLabelOpacity
        {
            get => Label.Alpha;
            set
            {
                Label.Alpha = value;
                Switch.Alpha = value;
            }
        }

        /// <summary>
        /// The row's height as the reference view's width divided by the scale.
        /// </summary>
        public FluentLayout WithScaledHeight(UIView reference, float scale) => this.Height().EqualTo(reference.Width()).Times(1f / scale);

        /// <summary>
        /// Keeps the row at least as tall as the smallest comfortable touch target.
        /// </summary>
        public void SetTouchableHeight()
        {
            HeightAnchor.ConstraintGreaterThanOrEqualTo(TouchableHeight).Active = true;
        }

        private const float TouchableHeight = 44;

        private void CreateView()
        {
            IconImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
            AddSubviews(IconImageView, Label, Switch);

            // Set without animation so the first render already shows the off state.
            Switch.SetOn(false, false);
            CreateConstraints();
        }

        private void CreateConstraints()
        {
            IconImageView.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeMediumSmall).Active = true;
            IconImageView.BottomAnchor.ConstraintEqualTo(BottomAnchor, -MiviToAppStyle.SizeMediumSmall).Active = true;
            IconImageView.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeMediumSmall).Active = true;

            Label.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeMediumSmall).Active = true;
            Label.BottomAnchor.ConstraintEqualTo(BottomAnchor, -MiviToAppStyle.SizeMediumSmall).Active = true;
            // The label is offset from the icon's trailing edge, so it never overlaps the icon.
            Label.LeadingAnchor.ConstraintEqualTo(IconImageView.TrailingAnchor, MiviToAppStyle.SizeMediumSmall).Active = true;
            Label.TrailingAnchor.ConstraintEqualTo(Switch.LeadingAnchor).Active = true;

            Switch.CenterYAnchor.ConstraintEqualTo(CenterYAnchor).Active = true;
            Switch.TrailingAnchor.ConstraintEqualTo(TrailingAnchor, -MiviToAppStyle.SizeSmall).Active = true;
        }
    }
}
