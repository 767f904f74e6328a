/*
 * Draws a dashboard button across two stacked half-height background views, so each half can be
 * given backgrounds from a neighbouring view through SetBackgroundsForRect. The constructor builds
 * and constrains the halves and the button once. Callers can assign RelativeTopView or
 * RelativeBottomView, which apply the neighbour at once. They can also call BehindOverlaysWith,
 * which first checks the button's frame against the neighbour's frame and then applies the
 * neighbour or skips it.
 */
using PureLayout.Net;
using UIKit;
using Foundation;
using PrisaLix.Mobile.iOS.Views.Base;
using static PrisaLix.Mobile.iOS.UIColorsFormatter;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DashboardButtonContainer : UIView, IViewReceivesOverlay
    {
        public readonly PaddedButton Button = new PaddedButton();
        /// <summary>
        /// Upper half, spanning the container's width and the top 50% of its height, with a
        /// bottom-middle border.
        /// </summary>
        protected BorderedView TopHalfBackgroundView;
        protected BorderedView BottomHalfBackgroundView;
        /// <summary>
        /// Set only by BehindOverlaysWith, and read by UpdateTopOverlay and UpdateBottomOverlay.
        /// </summary>
        private UIView _relativeTopView;
        private UIView _relativeBottomView;

        /// <summary>
        /// Both properties return true, so this container reports that it accepts overlays on both
        /// its top and its bottom.
        /// </summary>
        public bool ReceivesTop => true;
        public bool ReceivesBottom => true;

        /// <summary>
        /// Write-only: the value is applied at once but never stored in _relativeTopView, so
        /// BehindOverlaysWith does not see it.
        /// </summary>
        public UIView RelativeTopView
        {
            set
            {
                TopHalfBackgroundView.SetBackgroundsForRect(RectLocation.ABOVE, value);
            }
        }

        public UIView RelativeBottomView
        {
            set
            {
                BottomHalfBackgroundView.SetBackgroundsForRect(RectLocation.BELOW, value);
            }
        }

        public DashboardButtonContainer() : base()
        {
            Initialize();
        }

        /// <summary>
        /// The button's identifier is set before Initialize, which adds the button to the view.
        /// </summary>
        public DashboardButtonContainer(string buttonId) : base()
        {
            Button.AccessibilityIdentifier = buttonId;
            Initialize();
        }

        private void Initialize()
        {
            CreateView();
            CreateConstraints();
        }

        /// <summary>
        /// The top half gets a bottom-middle border and the bottom half none. The button is added
        /// last, so it draws above both halves.
        /// </summary>
        protected void CreateView()
        {
            // 1. Create TopView
            // 2. Create BottomView
            TopHalfBackgroundView = new BorderedView
            {
                AccessibilityIdentifier = "TopHalfBGDashboard"
            };
            TopHalfBackgroundView.SetBorders(BorderType.BOTTOM_MIDDLE);
            AddSubview(TopHalfBackgroundView);

            BottomHalfBackgroundView = new BorderedView
            {
                AccessibilityIdentifier = "BottomHalfBGDashboard"
            };
            BottomHalfBackgroundView.SetBorders(BorderType.NONE);
            AddSubview(BottomHalfBackgroundView);

            // 3. Create Button on top of background
            Button.Layer.BorderWidth = 0.8f;
            Button.Layer.BorderColor = _BORDER_GRAY_COLOR.CGColor;
            Button.Layer.CornerRadius = 3.0f;
            Button.BackgroundColor = _HEADER_BACKGROUND_COLOR;

            AddSubview(Button);
        }

        /// <summary>
        /// Runs after CreateView, because the half views read Superview, which is set only once
        /// they have been added.
        /// </summary>
        protected void CreateConstraints()
        {
            // 1. TopHalf constraints
            TopHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Left);
            TopHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Right);
            TopHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Top);
            // Each half is 50% of the container's height, so a 100-point container gets two
            // 50-point halves meeting at the centre line where the button is centred.
            TopHalfBackgroundView.AutoMatchDimension(ALDimension.Height, ALDimension.Height, TopHalfBackgroundView.Superview, multiplier: 0.5f);

            // 2. BottomHalf constraints
            BottomHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Left);
            BottomHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Right);
            BottomHalfBackgroundView.AutoPinEdgeToSuperviewEdge(ALEdge.Bottom);
            BottomHalfBackgroundView.AutoMatchDimension(ALDimension.Height, ALDimension.Height, BottomHalfBackgroundView.Superview, multiplier: 0.5f);

            // 3. Button constraints
            Button.AutoPinEdgeToSuperviewEdge(ALEdge.Left, 20);
            Button.AutoPinEdgeToSuperviewEdge(ALEdge.Right, 20);
            // Only 20-point side insets and a vertical centre are set here; no height constraint
            // is given to the button.
            Button.AutoAlignAxisToSuperviewAxis(ALAxis.Horizontal);
        }

        private void UpdateTopOverlay()
        {
            if (_relativeTopView != null)
            {
                TopHalfBackgroundView.SetBackgroundsForRect(RectLocation.ABOVE, _relativeTopView);
            }
        }

        private void UpdateBottomOverlay()
        {
            if (_relativeBottomView != null)
            {
                BottomHalfBackgroundView.SetBackgroundsForRect(RectLocation.BELOW, _relativeBottomView);
            }
        }

        /// <summary>
        /// halfView only has its borders removed; which half then changes is decided by isTop
        /// through the stored fields.
        /// </summary>
        public void BehindOverlaysWith(bool overlays, BorderedView halfView, UIView relativeView, bool isTop)
        {
            UIView elementForBackground = null;
            halfView.RemoveBorders();

            // When overlays is false, elementForBackground stays null and both stored neighbours
            // are cleared, so neither Update method changes anything.
            if (overlays)
            {
                var frame = Button.Frame;
                var relativeFrame = relativeView.Frame;

                // If half is above the button and the button and view horizontal frame coordinates are the same or the view is taller, then
                // the half of this button should be hidden.
                if (isTop && frame.Y >= relativeFrame.Y && (frame.X == relativeFrame.X || frame.Height > relativeFrame.Height))
                {
                    // Example: with isTop, the button at Y 20 and the neighbour at Y 0, both at X
                    // 16: 20 >= 0 and the X values match, so the neighbour becomes the background.
                    elementForBackground = relativeView;
                }
                // If half is below the button and the button and view horizontal frame coordinates are the same or the view is taller, then
                // the half of this button should be hidden.
                else if (!isTop && frame.Y <= relativeFrame.Y && (frame.X == relativeFrame.X || frame.Height > relativeFrame.Height))
                {
                    // The mirror case for the bottom half: the button must be at or above the
                    // neighbour, with the same X or a taller frame.
                    elementForBackground = relativeView;
                }
            }

            // Only one side is kept per call and the other is cleared, so a top call discards a
            // bottom neighbour stored by an earlier call.
            _relativeTopView = isTop ? elementForBackground : null;
            _relativeBottomView = !isTop ? elementForBackground : null;

            // Both updates run, but only the side just stored can be non-null.
            UpdateTopOverlay();
            UpdateBottomOverlay();
        }
    }
}
