/*
 * A horizontal carousel that takes its swipes from a hidden paging scroll view, found by tag, and
 * centers items itself. The view is both its own scroll delegate and the hidden view's. Scrolled
 * records the hidden view's offsets, and WillEndDragging uses them to pick and center an item,
 * while drags of the carousel itself are held at the last recorded offset. Item size follows the
 * frame through ConfigureLayout, and the nested layout moves any background view behind the
 * carousel.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.CollectionViewSources;
using ObjCRuntime;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public abstract partial class BaseCarouselView<T> : UICollectionView, IUIScrollViewDelegate where T : CarouselViewCollectionViewSource
    {
        const int InvisibleScrollViewTag = 1234;
        const int InvisibleViewMinWidthThreshold = 1;
        const int InvisibleViewMinHeightThreshold = 1;

        UIScrollView _invisibleScrollView;
        CarouselLayout _flowLayout;

        private UIView _scrollViewContentView;
        /// <summary>
        /// The last offset recorded from the hidden view, clamped by UpdateOffSet; drags of the
        /// carousel itself end here.
        /// </summary>
        private CGPoint _lastContentOffset = new CGPoint(0, 0);
        /// <summary>
        /// Holds the hidden view's horizontal offset, recorded while callbackCount is zero.
        /// </summary>
        private nfloat earlyXVelocity = 0.0f;
        /// <summary>
        /// Counts ended drags of the hidden view since the carousel last snapped to an item.
        /// </summary>
        private int callbackCount = 0;

        public T CollectionViewSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Source = value;
                value.DataRetreived = DataSourceDataRetrieved;
            }
        }

        /// <summary>
        /// This must be set after CollectionViewSource, since it is stored on the current source.
        /// </summary>
        public ICommand SwipeCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((CarouselViewCollectionViewSource)Source).SwipeCommand = value;
            }
        }

        public override sealed CGSize ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Any new content size also resizes the items to the current frame.
                base.ContentSize = new CGSize(value.Width, value.Height);
                ConfigureLayout();
            }
        }

        //used for NestedScrollView (will run on first load of the NestedScrollView)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void MovedToSuperview()
        {
            // Each time the view moves, a scroll view with the tag must be within this view;
            // without one, the setup below fails on a null view.
            AddInvisibleScrollView(this);
            WeakDelegate = this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DidScroll()
        {
            ConfigureLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollToItem()
        {
            // A requested index scrolls into the center once and is then reset to -1. For example,
            // index 2 centers the third item, while -1 means there is no request.
            if (Controller.CurrentIndex > -1)
            {
                ScrollToItem(NSIndexPath.FromRowSection(Controller.CurrentIndex, 0), UICollectionViewScrollPosition.CenteredHorizontally, true);
                Controller.CurrentIndex = -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScrollToNextItem()
        {
            // The probe point lies where a centered item starts: a 375 point frame with 335 point
            // items gives x = 187.5 - 167.5 = 20.
            var contentOffset = CGRect.FromLTRB((Frame.Width / 2) - (_flowLayout.ItemSize.Width / 2), 0.0f,
                                                _flowLayout.ItemSize.Width, _flowLayout.ItemSize.Height);
            var indexPath = IndexPathForItemAtPoint(contentOffset.Location);
            // On the last item, or where no item lies at the point, there is nothing to scroll to.
            if (indexPath == null || indexPath.Row + 1 >= NumberOfItemsInSection(0))
            {
                return;
            }
            indexPath = NSIndexPath.FromRowSection(indexPath.Row + 1, 0);
            ScrollToItem(indexPath, UICollectionViewScrollPosition.Left, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureLayout()
        {
            _flowLayout = (CarouselLayout)CollectionViewLayout;
            // Items fill the frame minus the spacing on both sides, so a 375 point frame with 20
            // point spacing gives 335 by the frame height. The layout must be a CarouselLayout, or
            // the cast throws.
            _flowLayout.ItemSize = new CGSize(Frame.Width - (_flowLayout.MinimumInteritemSpacing * 2), Frame.Height);
            _flowLayout.MinimumLineSpacing = Theme.Shared.PaddingMedium;
            _flowLayout.InvalidateLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddInvisibleScrollView(UIView superview)
        {
            _invisibleScrollView = superview.ViewWithTag(InvisibleScrollViewTag) as UIScrollView;

            _invisibleScrollView.ContentInset = new UIEdgeInsets(0, 0, 0, 0);
            _invisibleScrollView.ContentOffset = new CGPoint(0, 0);
            var contentSize = (frame: _invisibleScrollView.Frame, scaledWidth: _invisibleScrollView.Frame.Width * 2);
            // The content is twice the frame width, so paging gives two pages; a 375 by 200 frame
            // gives 750 by 200.
            _invisibleScrollView.ContentSize = new CGSize(contentSize.scaledWidth, contentSize.frame.Height);
            _invisibleScrollView.Delegate = this;
            _invisibleScrollView.BackgroundColor = UIColor.Clear;
            _invisibleScrollView.PagingEnabled = true;
            _invisibleScrollView.BackgroundColor = UIColor.Clear;
            _invisibleScrollView.ScrollsToTop = false;
            _invisibleScrollView.ShowsHorizontalScrollIndicator = false;
            _invisibleScrollView.ShowsVerticalScrollIndicator = false;

            _scrollViewContentView = _invisibleScrollView.ViewWithTag(InvisibleScrollViewTag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Export("scrollViewWillEndDragging:withVelocity:targetContentOffset:")]
        public void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
        {
            if (scrollView != _invisibleScrollView)
            {
                // Drags of the carousel itself end at the last recorded hidden offset, so only the
                // hidden view moves the items.
                targetContentOffset = _lastContentOffset;
                return;
            }
            callbackCount++;
            CGPoint xTargetOffSet = targetContentOffset;
            CGPoint convertedContentOffset = scrollView.ConvertPointToView(xTargetOffSet, this);
            // With positive horizontal velocity, the item is looked up at the target offset
            // converted into carousel coordinates; otherwise it is looked up at the last recorded
            // offset.
            NSIndexPath indexPath = IndexPathForItemAtPoint(velocity.X > 0 ? convertedContentOffset : _lastContentOffset);
            const int overScrolledThreshold = 2;

            if (indexPath != null)
            {
                // Opposite signs of the recorded offset and the velocity send the carousel back to
                // the first item; a recorded -5 with velocity 1.2 gives -6. The extra increment
                // keeps the counter above zero, so Scrolled stops recording offsets.
                if (earlyXVelocity * velocity.X < 0)
                {
                    indexPath = NSIndexPath.FromRowSection(0, 0);
                    ScrollToItem(indexPath, UICollectionViewScrollPosition.CenteredHorizontally, true);
                    _lastContentOffset = new CGPoint(UseableContentSize.Width, 0);
                    callbackCount++;
                    return;
                }

                // The carousel snaps only after more than two counted drags: the counter reads 1,
                // then 2, then 3, and the third drag snaps and resets it.
                if (callbackCount > overScrolledThreshold)
                {
                    callbackCount = 0;
                    ScrollToItem(indexPath, UICollectionViewScrollPosition.CenteredHorizontally, true);
                    _lastContentOffset = new CGPoint(UseableContentSize.Width, 0);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Export("scrollViewDidScroll:")]
        public void Scrolled(UIScrollView scrollView)
        {
            if (scrollView != _invisibleScrollView)
            {
                return;
            }
            if (callbackCount == 0)
            {
                earlyXVelocity = _invisibleScrollView.ContentOffset.X;
            }

            UpdateOffSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateOffSet()
        {
            var currentOffSetX = _invisibleScrollView.ContentOffset.X;
            var offSetX = currentOffSetX;
            var offsetY = _invisibleScrollView.ContentOffset.Y;
            // Horizontal offsets under the minimum become 1, so -3 and 0.5 are stored as 1 while
            // 120 stays 120. A vertical offset of 1 or less is stored as 0.
            if (currentOffSetX < InvisibleViewMinWidthThreshold)
            {
                offSetX = 1;
            }

            _lastContentOffset.X = offSetX > 0 ? offSetX : 0;
            _lastContentOffset.Y = offsetY > InvisibleViewMinHeightThreshold ? offsetY : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LayoutPreparationDone()
        {
            _invisibleScrollView.ContentInset = new UIEdgeInsets(0, 0, 0, 0);
            _invisibleScrollView.ShowsVerticalScrollIndicator = false;
        }

        private sealed class CarouselLayout : UICollectionViewFlowLayout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CarouselLayout(nfloat cellSpacing)
            {
                MinimumInteritemSpacing = cellSpacing;
                ScrollDirection = UICollectionViewScrollDirection.Horizontal;
                // A non-zero estimated size lets the flow layout size the items itself.
                EstimatedItemSize = new CGSize(1, 1);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CarouselLayout()
            {
                //this shouldn't ever be hit, but we want to safely override this initializer
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed void PrepareLayout()
            {
                base.PrepareLayout();
                // A background view is moved out once: it is cleared from the collection view and
                // placed behind all its siblings in the superview, which must exist at that point.
                if (CollectionView != null && CollectionView.BackgroundView != null)
                {
                    var value = CollectionView.BackgroundView;
                    CollectionView.BackgroundView = null;
                    CollectionView.Superview.InsertSubview(value, 0);
                }
            }
        }
    }
}
