/*
 * A tappable checkbox image beside a text view. A tap on the image flips the state and swaps the
 * image with a brief shrink-and-restore effect. It then notifies, in this order,
 * SelectionChangedCommand, OnToggledByUser and the CheckedChanged event. Setting Checked from code
 * only updates the image and raises none of these, so a binding can write a value in without it
 * echoing back.
 */
using System;
using UIKit;
using Foundation;
using MvvmCross.Commands;
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class CheckboxView : BorderedView
    {
        /// <summary>
        /// Images for the two states, each loaded from the app bundle once per instance.
        /// </summary>
        private readonly UIImage CHECKED_IMAGE = UIImage.FromBundle("GpsIntro_Checkbox_Complete");
        private readonly UIImage UNCHECKED_IMAGE = UIImage.FromBundle("GpsIntro_Checkbox");
        private readonly UIGestureRecognizer _clickGesture;

        /// <summary>
        /// Starts with the checked image, but the constructor's SetStateImage replaces it with the
        /// unchecked image, since _checked begins false.
        /// </summary>
        public readonly UIImageView CheckboxImageView = new UIImageView
        { Image = UIImage.FromBundle("GpsIntro_Checkbox_Complete") };
        public readonly PaddedTextView TextView = new PaddedTextView();

        private bool _checked = false;
        private IMvxCommand<bool> _selectionChangedCommand = null;

        public bool Checked
        {
            get => _checked;
            set
            {
                // Assigning the current value returns early, so neither the image swap nor the
                // animation runs again.
                if (value != _checked)
                {
                    _checked = value;
                    SetStateImage();
                }
            }
        }

        public IMvxCommand<bool> SelectionChangedCommand
        {
            set { _selectionChangedCommand = value; }
        }

        /// <summary>
        /// Passes null for both accessibility identifiers.
        /// </summary>
        public CheckboxView() : this(null, null) { }
        public CheckboxView(string switchAccessibility, string textAccessibilityID) : base()
        {
            CheckboxImageView.AccessibilityIdentifier = switchAccessibility;
            TextView.AccessibilityIdentifier = textAccessibilityID;

            // Used in the checkbox function to change the state of the box
            _clickGesture = new UITapGestureRecognizer(ToggleState);

            // Shows the image for the starting state, which is unchecked.
            SetStateImage();

            AddSubview(CheckboxImageView);
            AddSubview(TextView);

            CheckboxImageView.UserInteractionEnabled = true;
            // The recognizer is attached here, and again each time the view is about to move to a
            // superview.
            CheckboxImageView.AddGestureRecognizer(_clickGesture);

            CreateConstraints();
        }

        protected sealed override void CreateConstraints()
        {
            // Minimum height 40. The image is inset 15 points from the left and top and sized to
            // 35% of this view's width and height, so an 80-point square view gets a 28 by 28
            // image.
            CreateMinHeightConstraint(40);

            CheckboxImageView.AutoPinEdge(ALEdge.Left, ALEdge.Left, this, 15);
            CheckboxImageView.AutoPinEdge(ALEdge.Top, ALEdge.Top, this, 15);
            CheckboxImageView.AutoMatchDimension(ALDimension.Height, ALDimension.Height, this, 0.35f);
            CheckboxImageView.AutoMatchDimension(ALDimension.Width, ALDimension.Width, this, 0.35f);

            // The text view starts 5 points right of the image and fills the rest of the view's
            // width and height.
            TextView.AutoPinEdge(ALEdge.Left, ALEdge.Right, CheckboxImageView, 5);
            TextView.AutoPinEdge(ALEdge.Right, ALEdge.Right, this);
            TextView.AutoPinEdge(ALEdge.Top, ALEdge.Top, this);
            TextView.AutoPinEdge(ALEdge.Bottom, ALEdge.Bottom, this);
        }

        /// <summary>
        /// Flips _checked directly instead of through Checked, so a tap always changes the state
        /// and all three notifications below always follow.
        /// </summary>
        private void ToggleState()
        {
            _checked = !_checked;
            SetStateImage();

            // The command receives the new state; when no command was assigned, this step is
            // skipped.
            _selectionChangedCommand?.Execute(_checked);
            OnToggledByUser();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when a tap flips the state, so a binding can carry the new value back.
        /// </summary>
        public event EventHandler CheckedChanged;
        /// <summary>
        /// Shrinks the image to 80% at once, swaps it, then restores full size 400 ms later through
        /// a one-shot timer.
        /// </summary>
        private void SetStateImage()
        {
            // Scale appropriately when changing the state
            ScaleViewDown(CheckboxImageView);

            if (_checked)
            {
                CheckboxImageView.Image = CHECKED_IMAGE;
            }
            else
            {
                CheckboxImageView.Image = UNCHECKED_IMAGE;
            }

            // Correct scaling at the end of changing state
            // Anonymous Function usage to use veriables in function
            TimeSpanActionTask(TimeSpan.FromMilliseconds(400), () =>
            {
                ScaleViewUp(CheckboxImageView);
            });
        }

        private static void ScaleViewDown(UIView view)
        {
            view.Transform = CoreGraphics.CGAffineTransform.MakeScale(0.8f, 0.8f);
        }

        private static void ScaleViewUp(UIView view)
        {
            view.Transform = CoreGraphics.CGAffineTransform.MakeIdentity();
        }

        /// <summary>
        /// Runs the action on the main loop once the delay has passed.
        /// </summary>
        private static void TimeSpanActionTask(TimeSpan delay, Action action)
        {
            // Schedules a one-shot timer on the current run loop; when it fires, the action runs
            // once.
            NSTimer.CreateScheduledTimer(delay, timer => action());
        }

        public sealed override void WillMoveToSuperview(UIView newsuper)
        {
            base.WillMoveToSuperview(newsuper);

            // The recognizer is created in the two-argument constructor, so on this path the check
            // is always true.
            if (_clickGesture != null)
                CheckboxImageView.AddGestureRecognizer(_clickGesture);
        }

        public sealed override void RemoveFromSuperview()
        {
            base.RemoveFromSuperview();

            // The recognizer is removed after the base removal; a later move to a superview
            // attaches it again.
            if (_clickGesture != null)
                CheckboxImageView.RemoveGestureRecognizer(_clickGesture);
        }
    }
}
