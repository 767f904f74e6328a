using Foundation;
using UIKit;

namespace WelraRa.Messaging
{
    // Required empty base class declaration for bound types subclassed in Swift.
    // The name specified in the first argument of the Register attribute must
    // match EXACTLY the Swift name of the type, including any Swift module name
    // that the type is nested in.
    [Register("_TtC14LPMessagingSDK14LPCalendarView", true)]
    public sealed class LPCalendarView : UIView
    {
        /// <summary>
        /// Each Export string must match the native selector exactly, because the Objective-C
        /// runtime routes calls by that name; these bodies are empty, so the call does nothing on
        /// the managed side.
        /// </summary>
        [Export("awakeFromNib")]
        public void AwakeFromNib()
        {
        }

        /// <summary>
        /// The selector names the collection view delegate's item-selection callback, so a tap on a
        /// date cell arrives here with the tapped item's index path.
        /// </summary>
        [Export("collectionView:didSelectItemAtIndexPath:")]
        public void CollectionView (UICollectionView collectionView, NSIndexPath indexPath)
        {
        }

        [Export("layoutSubviews")]
        public void LayoutSubviews ()
        {
        }

        /// <summary>
        /// Both scroll callbacks are kept because a deceleration end and a programmatic animation
        /// end are reported separately.
        /// </summary>
        [Export("scrollViewDidEndDecelerating:")]
        public void ScrollViewDidEndDecelerating (UIScrollView scrollView)
        {
        }

        [Export("scrollViewDidEndScrollingAnimation:")]
        public void ScrollViewDidEndScrollingAnimation (UIScrollView scrollView)
        {
        }
    }
}
