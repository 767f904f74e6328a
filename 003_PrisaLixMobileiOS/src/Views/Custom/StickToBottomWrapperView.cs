using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Stretcher = invisible view with parent's height.
    /// WHY?: Because parent's StackView hug subviews, which prevents from the inner view to stick to bottom.
    /// </summary>
    public sealed class StickToBottomWrapperView : UIView
    {
        /// <summary>
        /// Invisible view for aligning a button on StackView es bottom.
        /// </summary>
        private readonly UIView StretcherView = new UIView();

        /// <summary>
        /// Pinned 20 pt from the wrapper's bottom and right edges only, so its size comes from its
        /// own content.
        /// </summary>
        public readonly UIView InnerView;

        /// <summary>
        /// A wrapper whose inner view is an empty view, for a screen that fills it later.
        /// </summary>
        public StickToBottomWrapperView()
            : this(new UIView())
        {
        }

        public StickToBottomWrapperView(UIView innerView)
        {
            InnerView = innerView;
            InnerView.TranslatesAutoresizingMaskIntoConstraints = false;

            // The stretcher fills the wrapper and matches its height, so the wrapper does not
            // collapse to the inner view's size inside a hugging stack.
            AddSubview(StretcherView);
            AddSubview(innerView);

            CreateConstraints();
        }

        private void CreateConstraints()
        {
            // Make stretcehr view to have the same height with the parent's height.
            StretcherView.AutoPinEdgesToSuperviewEdges();
            StretcherView.AutoMatchDimension(ALDimension.Height, ALDimension.Height, this);

            // Pin to the bottom right below the wraper's view.
            InnerView.AutoPinEdge(ALEdge.Bottom, ALEdge.Bottom, InnerView.Superview, -20);
            InnerView.AutoPinEdge(ALEdge.Right, ALEdge.Right, InnerView.Superview, -20);
        }
    }
}
