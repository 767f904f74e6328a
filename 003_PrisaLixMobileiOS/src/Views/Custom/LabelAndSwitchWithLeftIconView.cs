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
        public UIImageView IconImageView = new PaddedImageView();
        public UILabel Label = new PaddedLabel
        {
            TextColor = MiviToAppStyle.SlateGray,
            Lines = 0,
            Font = MiviToAppStyle.RegularNormal,
        };
        public HapticUISwitch Switch = new HapticUISwitch { OnTintColor = MiviToAppStyle.CornflowerBlueConstant, };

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
            // Like the image button, the label is offset from the icon's leading edge, so the icon
            // must be narrower than this constant.
            Label.LeadingAnchor.ConstraintEqualTo(IconImageView.LeadingAnchor, MiviToAppStyle.SizeMediumSmall).Active = true;
            Label.TrailingAnchor.ConstraintEqualTo(Switch.LeadingAnchor).Active = true;

            Switch.CenterYAnchor.ConstraintEqualTo(CenterYAnchor).Active = true;
            Switch.TrailingAnchor.ConstraintEqualTo(TrailingAnchor, -MiviToAppStyle.SizeSmall).Active = true;
        }
    }
}
