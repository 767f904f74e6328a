// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: responders and views. A view keeps its
// properties, subviews, constraints and gesture recognizers; nothing is drawn or laid out, so
// frames stay what the code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CoreAnimation;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIResponder : NSObject
    {
        public UIResponder()
        {
        }

        public UIResponder(IntPtr handle)
            : base(handle)
        {
        }

        protected UIResponder(NSObjectFlag t)
            : base(t)
        {
        }

        internal static UIResponder FirstResponder { get; set; }

        public virtual NSObject[] AccessibilityElements { get; set; }

        public virtual bool IsFirstResponder => ReferenceEquals(FirstResponder, this);

        public virtual bool CanBecomeFirstResponder => false;

        public virtual bool CanResignFirstResponder => true;

        public virtual UIResponder NextResponder => null;

        public virtual UIView InputAccessoryView => null;

        public virtual bool BecomeFirstResponder()
        {
            if (IsFirstResponder)
            {
                return true;
            }
            if (!CanBecomeFirstResponder)
            {
                return false;
            }
            if (FirstResponder != null && !FirstResponder.ResignFirstResponder())
            {
                return false;
            }
            FirstResponder = this;
            DidBecomeFirstResponder();
            return true;
        }

        public virtual bool ResignFirstResponder()
        {
            if (!IsFirstResponder)
            {
                return true;
            }
            FirstResponder = null;
            DidResignFirstResponder();
            return true;
        }

        internal virtual void DidBecomeFirstResponder()
        {
        }

        internal virtual void DidResignFirstResponder()
        {
        }

        public virtual void TouchesBegan(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesMoved(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesEnded(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesCancelled(NSSet touches, UIEvent evt)
        {
        }
    }

    public interface IUIAppearance
    {
    }

    public class UIAppearance : NSObject
    {
    }

    public class UIView : UIResponder, IEnumerable<UIView>, IUIAppearance
    {
        readonly List<UIView> _subviews = new List<UIView>();
        readonly List<NSLayoutConstraint> _constraints = new List<NSLayoutConstraint>();
        readonly List<UIGestureRecognizer> _recognizers = new List<UIGestureRecognizer>();
        CGRect _frame;
        UIColor _tintColor;
        NSLayoutAnchorSet _anchors;

        public UIView()
        {
        }

        public UIView(CGRect frame)
        {
            _frame = frame;
        }

        public UIView(IntPtr handle)
            : base(handle)
        {
        }

        protected UIView(NSObjectFlag t)
            : base(t)
        {
        }

        /// <summary>
        /// The coder argument is ignored in this stub, so a view built this way starts with default
        /// properties, unlike UIKit, where the view's stored properties are decoded from the coder.
        /// </summary>
        public UIView(NSCoder coder)
        {
        }

        public virtual CGRect Frame
        {
            get => _frame;
            set
            {
                var resized = _frame.Size != value.Size;
                _frame = value;
                Layer.Frame = value;
                if (resized)
                {
                    SetNeedsLayout();
                }
            }
        }

        /// <summary>
        /// In this stub the bounds origin is always zero, and setting Bounds keeps the frame's
        /// top-left corner and changes its size. In UIKit the bounds origin can be set, and a new
        /// bounds size keeps the view's center in place.
        /// </summary>
        public virtual CGRect Bounds
        {
            get => new CGRect(CGPoint.Empty, _frame.Size);
            set => Frame = new CGRect(_frame.Location, value.Size);
        }

        public virtual CGPoint Center
        {
            get => new CGPoint(_frame.GetMidX(), _frame.GetMidY());
            set => Frame = new CGRect(value.X - _frame.Width / 2, value.Y - _frame.Height / 2, _frame.Width, _frame.Height);
        }

        public virtual CGAffineTransform Transform { get; set; } = CGAffineTransform.MakeIdentity();

        public virtual CALayer Layer { get; } = new CALayer();

        public virtual UIColor BackgroundColor { get; set; }

        public virtual UIColor TintColor
        {
            get => _tintColor ?? Superview?.TintColor ?? UIColor.SystemBlue;
            set => _tintColor = value;
        }

        public virtual bool Hidden { get; set; }

        public virtual nfloat Alpha { get; set; } = 1;

        public virtual bool Opaque { get; set; } = true;

        public virtual nint Tag { get; set; }

        public virtual bool ClipsToBounds { get; set; }

        public virtual UIViewContentMode ContentMode { get; set; }

        public virtual bool UserInteractionEnabled { get; set; } = true;

        public virtual bool MultipleTouchEnabled { get; set; }

        public virtual bool ExclusiveTouch { get; set; }

        public virtual bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;

        public virtual UIViewAutoresizing AutoresizingMask { get; set; }

        public virtual bool AutosizesSubviews { get; set; } = true;

        public virtual UIEdgeInsets LayoutMargins { get; set; } = new UIEdgeInsets(8, 8, 8, 8);

        public virtual bool PreservesSuperviewLayoutMargins { get; set; }

        /// <summary>
        /// The safe-area insets are always zero in this stub, unlike UIKit, where they follow the
        /// window, status bar and bars that cover the view.
        /// </summary>
        public virtual UIEdgeInsets SafeAreaInsets => UIEdgeInsets.Zero;

        public virtual UISemanticContentAttribute SemanticContentAttribute { get; set; }

        public virtual UIUserInterfaceStyle OverrideUserInterfaceStyle { get; set; }

        public virtual string AccessibilityIdentifier { get; set; }

        public virtual string AccessibilityLabel { get; set; }

        public virtual string AccessibilityHint { get; set; }

        public virtual string AccessibilityValue { get; set; }

        public virtual bool IsAccessibilityElement { get; set; }

        public virtual bool AccessibilityIgnoresInvertColors { get; set; }

        public virtual UIAccessibilityTrait AccessibilityTraits { get; set; }

        public virtual bool AccessibilityElementsHidden { get; set; }

        public virtual bool ShouldGroupAccessibilityChildren { get; set; }

        public virtual UIView Superview { get; private set; }

        public virtual UIView[] Subviews => _subviews.ToArray();

        public virtual UIWindow Window => this as UIWindow ?? Superview?.Window ?? OwnerController?.WindowOfController;

        /// <summary>
        /// The view controller whose root view this is (set when the controller's view is set).
        /// </summary>
        internal UIViewController OwnerController { get; set; }

        public override UIResponder NextResponder => (UIResponder)OwnerController ?? Superview;

        public override bool CanBecomeFirstResponder => false;

        public virtual CGSize IntrinsicContentSize => new CGSize(-1, -1);

        public virtual NSLayoutConstraint[] Constraints => _constraints.ToArray();

        public virtual UIGestureRecognizer[] GestureRecognizers
        {
            get => _recognizers.Count == 0 ? null : _recognizers.ToArray();
            set
            {
                foreach (var recognizer in _recognizers.ToArray())
                {
                    RemoveGestureRecognizer(recognizer);
                }
                foreach (var recognizer in value ?? new UIGestureRecognizer[0])
                {
                    AddGestureRecognizer(recognizer);
                }
            }
        }

        public virtual void AddSubview(UIView view)
        {
            if (view == null || view == this)
            {
                return;
            }
            var oldWindow = view.Window;
            view.WillMoveToSuperview(this);
            view.Superview?._subviews.Remove(view);
            view.Superview?.WillRemoveSubview(view);
            _subviews.Add(view);
            view.Superview = this;
            view.MovedToSuperview();
            if (oldWindow != view.Window)
            {
                view.NotifyMovedToWindow();
            }
            SubviewAdded(view);
        }

        public void Add(UIView view)
        {
            AddSubview(view);
        }

        public void AddSubviews(params UIView[] views)
        {
            foreach (var view in views ?? new UIView[0])
            {
                AddSubview(view);
            }
        }

        public virtual void InsertSubview(UIView view, nint atIndex)
        {
            AddSubview(view);
            _subviews.Remove(view);
            _subviews.Insert((int)Math.Clamp((long)atIndex, 0, _subviews.Count), view);
        }

        public virtual void InsertSubviewBelow(UIView view, UIView siblingSubview)
        {
            var index = _subviews.IndexOf(siblingSubview);
            InsertSubview(view, index < 0 ? 0 : index);
        }

        public virtual void InsertSubviewAbove(UIView view, UIView siblingSubview)
        {
            AddSubview(view);
            _subviews.Remove(view);
            var index = _subviews.IndexOf(siblingSubview);
            _subviews.Insert(index < 0 ? _subviews.Count : index + 1, view);
        }

        public virtual void BringSubviewToFront(UIView view)
        {
            if (_subviews.Remove(view))
            {
                _subviews.Add(view);
            }
        }

        public virtual void SendSubviewToBack(UIView view)
        {
            if (_subviews.Remove(view))
            {
                _subviews.Insert(0, view);
            }
        }

        public virtual void RemoveFromSuperview()
        {
            var superview = Superview;
            if (superview == null)
            {
                return;
            }
            var oldWindow = Window;
            WillMoveToSuperview(null);
            superview.WillRemoveSubview(this);
            superview._subviews.Remove(this);
            Superview = null;
            if (IsFirstResponder || (FirstResponder is UIView first && first.IsDescendantOfView(this)))
            {
                FirstResponder.ResignFirstResponder();
            }
            foreach (var constraint in superview.AllConstraintsUp().Where(c => c.FirstItem == this || c.SecondItem == this).ToArray())
            {
                constraint.Active = false;
            }
            MovedToSuperview();
            if (oldWindow != Window)
            {
                NotifyMovedToWindow();
            }
        }

        IEnumerable<NSLayoutConstraint> AllConstraintsUp()
        {
            for (var view = this; view != null; view = view.Superview)
            {
                foreach (var constraint in view._constraints)
                {
                    yield return constraint;
                }
            }
        }

        public bool IsDescendantOfView(UIView view)
        {
            for (var v = this; v != null; v = v.Superview)
            {
                if (v == view)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual UIView ViewWithTag(nint tag)
        {
            if (Tag == tag)
            {
                return this;
            }
            foreach (var subview in _subviews)
            {
                var found = subview.ViewWithTag(tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public virtual void SubviewAdded(UIView uiview)
        {
        }

        public virtual void WillRemoveSubview(UIView uiview)
        {
        }

        public virtual void WillMoveToSuperview(UIView newsuper)
        {
        }

        public virtual void MovedToSuperview()
        {
        }

        public virtual void WillMoveToWindow(UIWindow window)
        {
        }

        public virtual void MovedToWindow()
        {
        }

        internal void NotifyMovedToWindow()
        {
            MovedToWindow();
            foreach (var subview in _subviews.ToArray())
            {
                subview.NotifyMovedToWindow();
            }
        }

        public virtual void AddConstraint(NSLayoutConstraint constraint)
        {
            if (constraint != null && !_constraints.Contains(constraint))
            {
                _constraints.Add(constraint);
                constraint.Owner = this;
            }
        }

        public virtual void AddConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints ?? new NSLayoutConstraint[0])
            {
                AddConstraint(constraint);
            }
        }

        public virtual void RemoveConstraint(NSLayoutConstraint constraint)
        {
            if (constraint != null && _constraints.Remove(constraint))
            {
                constraint.Owner = null;
            }
        }

        public virtual void RemoveConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints ?? new NSLayoutConstraint[0])
            {
                RemoveConstraint(constraint);
            }
        }

        public virtual void AddGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            if (gestureRecognizer != null && !_recognizers.Contains(gestureRecognizer))
            {
                _recognizers.Add(gestureRecognizer);
                gestureRecognizer.View = this;
            }
        }

        public virtual void RemoveGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            if (gestureRecognizer != null && _recognizers.Remove(gestureRecognizer))
            {
                gestureRecognizer.View = null;
            }
        }

        public virtual void SetNeedsLayout()
        {
            NeedsLayout = true;
        }

        internal bool NeedsLayout { get; set; } = true;

        public virtual void LayoutIfNeeded()
        {
            if (NeedsLayout)
            {
                NeedsLayout = false;
                LayoutSubviews();
            }
            foreach (var subview in _subviews.ToArray())
            {
                subview.LayoutIfNeeded();
            }
        }

        public virtual void LayoutSubviews()
        {
        }

        public virtual void SetNeedsDisplay()
        {
        }

        public virtual void SetNeedsDisplayInRect(CGRect rect)
        {
        }

        public virtual void SetNeedsUpdateConstraints()
        {
        }

        public virtual void UpdateConstraints()
        {
        }

        public virtual void UpdateConstraintsIfNeeded()
        {
        }

        public virtual void InvalidateIntrinsicContentSize()
        {
        }

        public virtual void Draw(CGRect rect)
        {
        }

        public virtual void LayoutMarginsDidChange()
        {
        }

        public virtual void TraitCollectionDidChange(UITraitCollection previousTraitCollection)
        {
        }

        public virtual UITraitCollection TraitCollection { get; } = new UITraitCollection();

        public virtual CGSize SizeThatFits(CGSize size)
        {
            return Bounds.Size;
        }

        public virtual void SizeToFit()
        {
            Frame = new CGRect(Frame.Location, SizeThatFits(Frame.Size));
        }

        public virtual CGSize SystemLayoutSizeFittingSize(CGSize size)
        {
            return SizeThatFits(size);
        }

        public virtual CGSize SystemLayoutSizeFittingSize(CGSize targetSize, float horizontalFittingPriority, float verticalFittingPriority)
        {
            return SizeThatFits(targetSize);
        }

        /// <summary>
        /// The priority is dropped in this stub, so ContentHuggingPriority keeps giving 250 for
        /// either axis, unlike UIKit, where the getter returns the value last set for that axis.
        /// </summary>
        public virtual void SetContentHuggingPriority(float priority, UILayoutConstraintAxis axis)
        {
        }

        public virtual float ContentHuggingPriority(UILayoutConstraintAxis axis)
        {
            return axis == UILayoutConstraintAxis.Horizontal ? 250 : 250;
        }

        /// <summary>
        /// The priority is dropped in this stub, so ContentCompressionResistancePriority keeps
        /// giving 750, unlike UIKit, where the getter returns the value last set for that axis.
        /// </summary>
        public virtual void SetContentCompressionResistancePriority(float priority, UILayoutConstraintAxis axis)
        {
        }

        public virtual float ContentCompressionResistancePriority(UILayoutConstraintAxis axis)
        {
            return 750;
        }

        public virtual bool EndEditing(bool force)
        {
            if (FirstResponder is UIView first && first.IsDescendantOfView(this))
            {
                return first.ResignFirstResponder() || force;
            }
            return true;
        }

        public virtual CGPoint ConvertPointToView(CGPoint point, UIView toView)
        {
            var origin = OriginInWindow();
            var target = toView?.OriginInWindow() ?? CGPoint.Empty;
            return new CGPoint(point.X + origin.X - target.X, point.Y + origin.Y - target.Y);
        }

        public virtual CGPoint ConvertPointFromView(CGPoint point, UIView fromView)
        {
            return fromView == null ? ConvertPointToView(point, null) : fromView.ConvertPointToView(point, this);
        }

        public virtual CGRect ConvertRectToView(CGRect rect, UIView toView)
        {
            return new CGRect(ConvertPointToView(rect.Location, toView), rect.Size);
        }

        public virtual CGRect ConvertRectFromView(CGRect rect, UIView fromView)
        {
            return new CGRect(ConvertPointFromView(rect.Location, fromView), rect.Size);
        }

        CGPoint OriginInWindow()
        {
            nfloat x = 0;
            nfloat y = 0;
            for (var view = this; view != null; view = view.Superview)
            {
                x += view.Frame.X;
                y += view.Frame.Y;
                if (view is UIScrollView scroll && view != this)
                {
                    x -= scroll.ContentOffset.X;
                    y -= scroll.ContentOffset.Y;
                }
            }
            return new CGPoint(x, y);
        }

        public virtual UIView HitTest(CGPoint point, UIEvent uievent)
        {
            if (Hidden || !UserInteractionEnabled || Alpha < (nfloat)0.01 || !PointInside(point, uievent))
            {
                return null;
            }
            for (var i = _subviews.Count - 1; i >= 0; i--)
            {
                var subview = _subviews[i];
                var hit = subview.HitTest(new CGPoint(point.X - subview.Frame.X, point.Y - subview.Frame.Y), uievent);
                if (hit != null)
                {
                    return hit;
                }
            }
            return this;
        }

        public virtual bool PointInside(CGPoint point, UIEvent uievent)
        {
            return Bounds.Contains(point);
        }

        /// <summary>
        /// Returns an empty view with this view's frame in this stub, unlike UIKit, where the
        /// snapshot shows the view's rendered contents.
        /// </summary>
        public virtual UIView SnapshotView(bool afterScreenUpdates)
        {
            return new UIView(Frame);
        }

        // Auto Layout anchors and guides.
        NSLayoutAnchorSet Anchors => _anchors ??= new NSLayoutAnchorSet(this);

        public NSLayoutXAxisAnchor LeadingAnchor => Anchors.Leading;

        public NSLayoutXAxisAnchor TrailingAnchor => Anchors.Trailing;

        public NSLayoutXAxisAnchor LeftAnchor => Anchors.Left;

        public NSLayoutXAxisAnchor RightAnchor => Anchors.Right;

        public NSLayoutXAxisAnchor CenterXAnchor => Anchors.CenterX;

        public NSLayoutYAxisAnchor TopAnchor => Anchors.Top;

        public NSLayoutYAxisAnchor BottomAnchor => Anchors.Bottom;

        public NSLayoutYAxisAnchor CenterYAnchor => Anchors.CenterY;

        public NSLayoutYAxisAnchor FirstBaselineAnchor => Anchors.FirstBaseline;

        public NSLayoutYAxisAnchor LastBaselineAnchor => Anchors.LastBaseline;

        public NSLayoutDimension WidthAnchor => Anchors.Width;

        public NSLayoutDimension HeightAnchor => Anchors.Height;

        UILayoutGuide _safeArea;
        UILayoutGuide _margins;

        public UILayoutGuide SafeAreaLayoutGuide => _safeArea ??= new UILayoutGuide { OwningView = this };

        public UILayoutGuide LayoutMarginsGuide => _margins ??= new UILayoutGuide { OwningView = this };

        // Animation: the new values are set at once and the completion runs on the main loop.
        public static void Animate(double duration, Action animation)
        {
            animation?.Invoke();
        }

        public static void Animate(double duration, Action animation, Action completion)
        {
            animation?.Invoke();
            if (completion != null)
            {
                MainLoop.Post(completion);
            }
        }

        /// <summary>
        /// Delay and options are ignored in this stub, so the changes apply at once, unlike UIKit,
        /// where the animation starts after the delay and the options shape its timing.
        /// </summary>
        public static void Animate(double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion)
        {
            Animate(duration, animation, completion);
        }

        /// <summary>
        /// The completion always receives true in this stub. In UIKit it receives false when the
        /// animation is interrupted before it finishes.
        /// </summary>
        public static void AnimateNotify(double duration, Action animation, UICompletionHandler completion)
        {
            animation?.Invoke();
            if (completion != null)
            {
                MainLoop.Post(() => completion(true));
            }
        }

        public static void AnimateNotify(double duration, double delay, UIViewAnimationOptions options, Action animation, UICompletionHandler completion)
        {
            AnimateNotify(duration, animation, completion);
        }

        public static void AnimateNotify(double duration, double delay, nfloat springWithDampingRatio, nfloat initialSpringVelocity, UIViewAnimationOptions options, Action animations, UICompletionHandler completion)
        {
            AnimateNotify(duration, animations, completion);
        }

        public static void Transition(UIView withView, double duration, UIViewAnimationOptions options, Action animation, Action completion)
        {
            Animate(duration, animation, completion);
        }

        public static void Transition(UIView withView, double duration, UIViewAnimationOptions options, Action animation, UICompletionHandler completion)
        {
            Animate(duration, animation, () => completion?.Invoke(true));
        }

        public static void Transition(UIView fromView, UIView toView, double duration, UIViewAnimationOptions options, Action completion)
        {
            var superview = fromView.Superview;
            if (superview != null)
            {
                superview.InsertSubviewAbove(toView, fromView);
                fromView.RemoveFromSuperview();
            }
            if (completion != null)
            {
                MainLoop.Post(completion);
            }
        }

        public static void PerformWithoutAnimation(Action actionsWithoutAnimation)
        {
            actionsWithoutAnimation?.Invoke();
        }

        /// <summary>
        /// Returns a new proxy that no view reads in this stub, unlike UIKit, where values set on
        /// the proxy are applied to matching views inside the given containers.
        /// </summary>
        public static UIViewAppearance AppearanceWhenContainedIn(params Type[] containers)
        {
            return new UIViewAppearance();
        }

        public static UIViewAppearance Appearance { get; } = new UIViewAppearance();

        public class UIViewAppearance : UIAppearance
        {
            public virtual UIColor BackgroundColor { get; set; }

            public virtual UIColor TintColor { get; set; }
        }

        public IEnumerator<UIView> GetEnumerator()
        {
            return ((IEnumerable<UIView>)_subviews.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public delegate void UICompletionHandler(bool finished);

    /// <summary>
    /// The style, scale and idiom are fixed in this stub, so they never change with the device or a
    /// user setting, unlike UIKit, where the trait collection reflects the current environment.
    /// </summary>
    public class UITraitCollection : NSObject
    {
        public UIUserInterfaceStyle UserInterfaceStyle => UIUserInterfaceStyle.Light;

        public nfloat DisplayScale => 3;

        public UIUserInterfaceIdiom UserInterfaceIdiom => UIUserInterfaceIdiom.Phone;
    }
}
