using System;
using System.Windows.Input;
using CoreGraphics;
using Foundation;
using MvvmCross.Platforms.Ios.Binding.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.CollectionViewSources
{
    /// <summary>
    /// Source of a carousel: its items, the page to scroll to, where the scroll stands, and the
    /// command run when the user swipes to another page.
    /// </summary>
    public abstract class CarouselViewCollectionViewSource : MvxCollectionViewSource
    {
        protected CarouselViewCollectionViewSource(UICollectionView collectionView, NSString cellIdentifier)
            : base(collectionView, cellIdentifier)
        {
        }

        /// <summary>
        /// Called once new items have been loaded.
        /// </summary>
        public Action DataRetreived { get; set; }

        public ICommand SwipeCommand { get; set; }

        /// <summary>
        /// The page to scroll to; -1 when there is none.
        /// </summary>
        public int CurrentIndex { get; set; } = -1;

        public CGSize MainContentSize { get; set; }

        public bool IsNearStart { get; set; } = true;

        public bool IsNearEnd { get; set; }

        public override void ReloadData()
        {
            base.ReloadData();
            DataRetreived?.Invoke();
        }

        public override void DecelerationEnded(UIScrollView scrollView)
        {
            // The page now in view is reported to the swipe command.
            var page = scrollView.Frame.Width > 0 ? (int)Math.Round(scrollView.ContentOffset.X / scrollView.Frame.Width) : 0;
            if (SwipeCommand != null && SwipeCommand.CanExecute(page))
            {
                SwipeCommand.Execute(page);
            }
        }
    }
}
