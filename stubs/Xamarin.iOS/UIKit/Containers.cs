// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: scroll views and stack views. A
// scroll view keeps its offset and tells its delegate when it moves (a swipe drags it a page);
// nothing is measured.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public interface IUIScrollViewDelegate
    {
    }

    public class UIScrollViewDelegate : NSObject, IUIScrollViewDelegate
    {
        public UIScrollViewDelegate()
        {
        }

        public UIScrollViewDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual void Scrolled(UIScrollView scrollView)
        {
        }

        public virtual void DraggingStarted(UIScrollView scrollView)
        {
        }

        public virtual void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
        {
        }

        public virtual void DraggingEnded(UIScrollView scrollView, bool willDecelerate)
        {
        }

        public virtual void DecelerationEnded(UIScrollView scrollView)
        {
        }

        public virtual void ScrollAnimationEnded(UIScrollView scrollView)
        {
        }
    }

    public class UIScrollView : UIView
    {
        CGPoint _contentOffset;

        public UIScrollView()
        {
        }

        public UIScrollView(CGRect frame)
            : base(frame)
        {
        }

        public UIScrollView(IntPtr handle)
            : base(handle)
        {
        }

        protected UIScrollView(NSObjectFlag t)
            : base(t)
        {
        }

        public UIScrollView(NSCoder coder)
            : base(coder)
        {
        }

        public virtual CGSize ContentSize { get; set; }

        public virtual CGPoint ContentOffset
        {
            get => _contentOffset;
            set
            {
                _contentOffset = value;
                OnScrolled();
            }
        }

        public virtual UIEdgeInsets ContentInset { get; set; }

        public virtual UIEdgeInsets ScrollIndicatorInsets { get; set; }

        /// <summary>
        /// Safe-area insets are never added here, so this always equals ContentInset; UIKit adds
        /// them according to ContentInsetAdjustmentBehavior.
        /// </summary>
        public virtual UIEdgeInsets AdjustedContentInset => ContentInset;

        public virtual UIScrollViewContentInsetAdjustmentBehavior ContentInsetAdjustmentBehavior { get; set; }

        public virtual bool ScrollEnabled { get; set; } = true;

        public virtual bool PagingEnabled { get; set; }

        public virtual bool ScrollsToTop { get; set; } = true;

        public virtual bool Bounces { get; set; } = true;

        public virtual bool AlwaysBounceVertical { get; set; }

        public virtual bool AlwaysBounceHorizontal { get; set; }

        public virtual bool ShowsVerticalScrollIndicator { get; set; } = true;

        public virtual bool ShowsHorizontalScrollIndicator { get; set; } = true;

        public virtual UIScrollViewIndicatorStyle IndicatorStyle { get; set; }

        public virtual UIScrollViewKeyboardDismissMode KeyboardDismissMode { get; set; }

        public virtual bool DelaysContentTouches { get; set; } = true;

        public virtual bool CanCancelContentTouches { get; set; } = true;

        /// <summary>
        /// This is fixed at false, even while Swipe is running; UIKit reports true during a drag
        /// and during deceleration.
        /// </summary>
        public virtual bool Decelerating => false;

        public virtual bool Dragging => false;

        public virtual nfloat DecelerationRate { get; set; }

        public virtual nfloat MinimumZoomScale { get; set; } = 1;

        public virtual nfloat MaximumZoomScale { get; set; } = 1;

        public virtual nfloat ZoomScale { get; set; } = 1;

        public virtual IUIScrollViewDelegate Delegate { get; set; }

        /// <summary>
        /// An object that does not implement IUIScrollViewDelegate becomes a null Delegate here, so
        /// Tell never reaches it; Xamarin.iOS keeps any NSObject as the weak delegate.
        /// </summary>
        public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUIScrollViewDelegate; }

        public event EventHandler Scrolled;

        public event EventHandler DecelerationEnded;

        public event EventHandler DraggingStarted;

        public event EventHandler<DraggingEventArgs> DraggingEnded;

        public event EventHandler ScrollAnimationEnded;

        public virtual void SetContentOffset(CGPoint contentOffset, bool animated)
        {
            // The offset is set at once, with a single Scrolled call, even when animated; UIKit
            // moves it over time and reports each step before the animation-ended callback.
            ContentOffset = contentOffset;
            if (animated)
            {
                MainLoop.Post(() =>
                {
                    ScrollDelegate?.ScrollAnimationEnded(this);
                    ScrollAnimationEnded?.Invoke(this, EventArgs.Empty);
                });
            }
        }

        public virtual void ScrollRectToVisible(CGRect rect, bool animated)
        {
            var y = rect.Y < ContentOffset.Y ? rect.Y : rect.Bottom > ContentOffset.Y + Bounds.Height ? rect.Bottom - Bounds.Height : ContentOffset.Y;
            var x = rect.X < ContentOffset.X ? rect.X : rect.Right > ContentOffset.X + Bounds.Width ? rect.Right - Bounds.Width : ContentOffset.X;
            if (x != ContentOffset.X || y != ContentOffset.Y)
            {
                SetContentOffset(new CGPoint(x, y), animated);
            }
        }

        public virtual void FlashScrollIndicators()
        {
        }

        /// <summary>
        /// The delegate as the scroll callbacks reach it: a UIScrollViewDelegate, or an object
        /// exporting the scroll view delegate selectors.
        /// </summary>
        internal virtual UIScrollViewDelegate ScrollDelegate => Delegate as UIScrollViewDelegate;

        void OnScrolled()
        {
            ScrollDelegate?.Scrolled(this);
            Tell("scrollViewDidScroll:");
            Scrolled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// An object that is no UIScrollViewDelegate hears the callbacks it exports.
        /// </summary>
        void Tell(string selector)
        {
            if (ScrollDelegate == null && Delegate is NSObject target)
            {
                new ObjCRuntime.Selector(selector).Send(target, this);
            }
        }

        /// <summary>
        /// Where a drag that would end at the proposed offset comes to rest.
        /// </summary>
        internal virtual CGPoint TargetOffset(CGPoint proposed, CGPoint velocity) => proposed;

        /// <summary>
        /// A finger swiping across the scroll view (the device's `swipe`): a drag of one page of
        /// its width (pages &gt; 0 to the content's right), which then decelerates to where it comes
        /// to rest, within the content, reported to the delegate as iOS does.
        /// </summary>
        internal void Swipe(int pages)
        {
            ScrollDelegate?.DraggingStarted(this);
            Tell("scrollViewWillBeginDragging:");
            DraggingStarted?.Invoke(this, EventArgs.Empty);
            var velocity = new CGPoint(pages, 0);
            var target = TargetOffset(new CGPoint((double)(ContentOffset.X + Bounds.Width * pages), (double)ContentOffset.Y), velocity);
            var farthest = Math.Max(0, (double)(ContentSize.Width - Bounds.Width));
            target = new CGPoint(Math.Min(Math.Max(0, (double)target.X), farthest), (double)target.Y);
            ScrollDelegate?.WillEndDragging(this, velocity, ref target);
            ScrollDelegate?.DraggingEnded(this, true);
            DraggingEnded?.Invoke(this, new DraggingEventArgs(true));
            // The view jumps straight to its resting offset, so Scrolled fires once per swipe,
            // where iOS reports many scrolls during the drag and the deceleration; ScrollEnabled
            // is not consulted at any point of the swipe.
            ContentOffset = target;
            ScrollDelegate?.DecelerationEnded(this);
            Tell("scrollViewDidEndDecelerating:");
            DecelerationEnded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DraggingEventArgs : EventArgs
    {
        public DraggingEventArgs(bool decelerate)
        {
            Decelerate = decelerate;
        }

        public bool Decelerate { get; }
    }

    public class UIStackView : UIView
    {
        readonly List<UIView> _arranged = new List<UIView>();

        public UIStackView()
        {
        }

        public UIStackView(CGRect frame)
            : base(frame)
        {
        }

        public UIStackView(UIView[] views)
        {
            foreach (var view in views ?? new UIView[0])
            {
                AddArrangedSubview(view);
            }
        }

        public UIStackView(IntPtr handle)
            : base(handle)
        {
        }

        protected UIStackView(NSObjectFlag t)
            : base(t)
        {
        }

        public UIStackView(NSCoder coder)
            : base(coder)
        {
        }

        public virtual UIView[] ArrangedSubviews => _arranged.ToArray();

        public virtual UILayoutConstraintAxis Axis { get; set; }

        public virtual UIStackViewDistribution Distribution { get; set; }

        public virtual UIStackViewAlignment Alignment { get; set; }

        public virtual nfloat Spacing { get; set; }

        public virtual bool BaselineRelativeArrangement { get; set; }

        public virtual bool LayoutMarginsRelativeArrangement { get; set; }

        public virtual void AddArrangedSubview(UIView view)
        {
            if (view == null)
            {
                return;
            }
            _arranged.Remove(view);
            _arranged.Add(view);
            if (view.Superview != this)
            {
                AddSubview(view);
            }
        }

        public virtual void InsertArrangedSubview(UIView view, nuint stackIndex)
        {
            if (view == null)
            {
                return;
            }
            _arranged.Remove(view);
            _arranged.Insert((int)Math.Min((ulong)stackIndex, (ulong)_arranged.Count), view);
            if (view.Superview != this)
            {
                AddSubview(view);
            }
        }

        public virtual void RemoveArrangedSubview(UIView view)
        {
            _arranged.Remove(view);
        }

        /// <summary>
        /// Custom spacing is not stored, and GetCustomSpacing answers Spacing for every view; UIKit
        /// keeps a separate spacing for each arranged view.
        /// </summary>
        public virtual void SetCustomSpacing(nfloat spacing, UIView arrangedSubview)
        {
        }

        public virtual nfloat GetCustomSpacing(UIView arrangedSubview)
        {
            return Spacing;
        }

        public override void WillRemoveSubview(UIView uiview)
        {
            _arranged.Remove(uiview);
            base.WillRemoveSubview(uiview);
        }

        /// <summary>
        /// Arranged subviews first, in their order, then the other subviews (as on screen).
        /// </summary>
        internal IEnumerable<UIView> SubviewsInOrder => _arranged.Concat(Subviews.Where(v => !_arranged.Contains(v)));
    }
}
