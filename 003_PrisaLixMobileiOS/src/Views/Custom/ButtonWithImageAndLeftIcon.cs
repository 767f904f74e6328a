/*
 * Builds a bordered, tappable row that lays out a left icon, a title, a right-side image and a
 * subtitle, and runs a bound command when tapped. The field initialisers create the four subviews,
 * and CreateView adds them. Each constructor calls CreateView after creating the tap recognizer.
 * Their constraints are activated only when the row is about to enter a superview. Setting
 * ClickCommand attaches the single tap recognizer, and OnTap then runs that command with the row's
 * DataContext as parameter; UseSubTitle re-anchors the title for the subtitle layout.
 */
using System;
using System.Drawing;
using System.Linq;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Constraints;
using PrisaLix.Mobile.iOS.Ids;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class ButtonWithImageAndLeftIcon : BorderedView
    {
        public readonly UIImageView IconImageView = new PaddedImageView()
        {
            AccessibilityIdentifier = DefaultControlsIds.ButtonWithImageIcon,
            ContentMode = UIViewContentMode.ScaleAspectFit,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };

        public readonly PaddedLabel TitleLabel = new PaddedLabel
        {
            AccessibilityIdentifier = DefaultControlsIds.ButtonWithImageLabel,
            TextColor = MiviToAppStyle.SlateGray,
            Font = MiviToAppStyle.RegularNormal,
            TranslatesAutoresizingMaskIntoConstraints = false,
            Lines = 0,
        };

        public readonly UIImageView ImageView = new PaddedImageView()
        {
            AccessibilityIdentifier = DefaultControlsIds.ButtonWithImageIcon,
            ContentMode = UIViewContentMode.ScaleAspectFit,
            TranslatesAutoresizingMaskIntoConstraints = false,
        };

        public readonly PaddedLabel SubTitleLabel = new PaddedLabel
        {
            AccessibilityIdentifier = DefaultControlsIds.ButtonWithImageLabel,
            TextColor = MiviToAppStyle.SlateGray,
            Font = MiviToAppStyle.RegularNormal,
            TranslatesAutoresizingMaskIntoConstraints = false,
            Lines = 0,
        };

        /// <summary>
        /// The title label, by the name the screens bind.
        /// </summary>
        public UILabel Label => TitleLabel;

        /// <summary>
        /// Created in every constructor before CreateView, and reused whenever ClickCommand is set.
        /// </summary>
        private readonly UIGestureRecognizer ButtonGesture;

        private System.Windows.Input.ICommand _clickCommand;
        public System.Windows.Input.ICommand ClickCommand
        {
            set
            {
                _clickCommand = value;
                // The Contains check keeps a second assignment from adding the recognizer twice;
                // assigning null leaves it attached, and OnTap then returns early.
                if (ButtonGesture != null && (GestureRecognizers == null || !GestureRecognizers.Contains(ButtonGesture)))
                {
                    AddGestureRecognizer(ButtonGesture);
                }
            }
        }

        public ButtonWithImageAndLeftIcon() : base()
        {
            ButtonGesture = new UITapGestureRecognizer(OnTap);
            CreateView();
        }

        public ButtonWithImageAndLeftIcon(string buttonID) : base(buttonID)
        {
            ButtonGesture = new UITapGestureRecognizer(OnTap);
            CreateView();
        }

        public ButtonWithImageAndLeftIcon(string buttonID, string titleLabelID, string subtitleLabelID) : base(buttonID)
        {
            // These replace the identifiers from the field initialisers before the subviews are
            // added.
            TitleLabel.AccessibilityIdentifier = titleLabelID;
            SubTitleLabel.AccessibilityIdentifier = subtitleLabelID;

            ButtonGesture = new UITapGestureRecognizer(OnTap);
            CreateView();
        }

        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);
            // Removal calls this with a null superview, which adds nothing; each move into a
            // superview activates the whole set again.
            if (newsuper != null)
                CreateConstraints();
        }

        public sealed override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();
        }

        protected sealed override void CreateView()
        {
            base.CreateView();

            AddSubviews(IconImageView, TitleLabel, ImageView, SubTitleLabel);
        }

        protected sealed override void CreateConstraints()
        {
            IconImageView.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeLarge).Active = true;
            IconImageView.BottomAnchor.ConstraintEqualTo(BottomAnchor, -MiviToAppStyle.SizeLarge).Active = true;
            IconImageView.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeLarge).Active = true;

            TitleLabel.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeLarge).Active = true;
            // The title is offset from the icon's trailing edge, so it never overlaps the icon.
            TitleLabel.LeadingAnchor.ConstraintEqualTo(IconImageView.TrailingAnchor, MiviToAppStyle.GenericPadding.Width).Active = true;
            // Title and subtitle both end SizeLarge before the right image, so text wraps instead
            // of running under it.
            TitleLabel.TrailingAnchor.ConstraintEqualTo(ImageView.LeadingAnchor, -MiviToAppStyle.SizeLarge).Active = true;

            ImageView.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeLarge).Active = true;
            ImageView.BottomAnchor.ConstraintEqualTo(BottomAnchor, -MiviToAppStyle.SizeLarge).Active = true;
            ImageView.TrailingAnchor.ConstraintEqualTo(TrailingAnchor, -MiviToAppStyle.SizeMedium).Active = true;

            // The subtitle is held between the icon's top and bottom, inset by the padding height.
            // It starts SizeUltra from the row's leading edge rather than after the icon, and has
            // a fixed TallLabelHeight.
            SubTitleLabel.TopAnchor.ConstraintEqualTo(IconImageView.TopAnchor, MiviToAppStyle.GenericPadding.Height).Active = true;
            SubTitleLabel.BottomAnchor.ConstraintEqualTo(IconImageView.BottomAnchor, -MiviToAppStyle.GenericPadding.Height).Active = true;
            SubTitleLabel.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, MiviToAppStyle.SizeUltra).Active = true;
            SubTitleLabel.TrailingAnchor.ConstraintEqualTo(ImageView.LeadingAnchor, -MiviToAppStyle.SizeLarge).Active = true;
            SubTitleLabel.HeightAnchor.ConstraintEqualTo(MiviToAppStyle.TallLabelHeight).Active = true;
        }

        private void OnTap()
        {
            if (_clickCommand == null)
            {
                return;
            }

            // The DataContext is the parameter of both CanExecute and Execute; when CanExecute
            // refuses, the tap is dropped.
            if (_clickCommand.CanExecute(DataContext))
            {
                _clickCommand.Execute(DataContext);
            }
        }

        public void UseSubTitle(bool useSubTitle)
        {
            if (useSubTitle)
            {
                // Only constraints present at this point are removed, so the call belongs after
                // the row has entered a superview; constraints that a later move activates are not
                // undone.
                TitleLabel.UnregisterAllConstraints();
                TitleLabel.Font = MiviToAppStyle.SemiLargeSemibold;
                TitleLabel.TranslatesAutoresizingMaskIntoConstraints = false;
                TitleLabel.Lines = 0;
                // The title moves up to SizeMedium from the top and starts at the icon's leading
                // edge plus ProportionalPadding.Width; passing false changes nothing.
                TitleLabel.TopAnchor.ConstraintEqualTo(TopAnchor, MiviToAppStyle.SizeMedium).Active = true;
                TitleLabel.LeadingAnchor.ConstraintEqualTo(IconImageView.LeadingAnchor, MiviToAppStyle.ProportionalPadding.Width).Active = true;
                TitleLabel.TrailingAnchor.ConstraintEqualTo(ImageView.LeadingAnchor, -MiviToAppStyle.SizeMedium).Active = true;
            }
        }
    }
}
