using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using System.Timers;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Sources;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Dropdown list placed over a parent view, below an opener view.
    /// </summary>
    public sealed class DropdownView : UIView
    {
        /// <summary>
        /// The value is 0.3 even though the name ends in MSSECS; keep it matched with the animation
        /// duration below if you change either.
        /// </summary>
        const double TIMER_FADE_MSSECS = 0.3;
        const float ANIMATION_DURATION_MSSECS = 0.3f;

        public UITableView DropdownTableView;
        public UITapGestureRecognizer TapGestureRecognizer;

        private IEnumerable _itemsSource;

        public IEnumerable ItemsSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _itemsSource = value; ((DropdownViewSource)DropdownTableView.Source).ItemsSource = value; UpdateDropdownHeight(); }
        }

        /// <summary>
        /// The bool argument carries the new visibility state; subscribers hear about each show or
        /// hide.
        /// </summary>
        public event EventHandler<bool> VisibilityChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropdownView()
        {
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
            DropdownTableView = new DropdownTableView();
            var source = new DropdownViewSource(DropdownTableView);
            source.SelectedItemChanged += DropdownViewSource_SelectedItemChanged;
            DropdownTableView.Source = source;
            AddSubview(DropdownTableView);

            TapGestureRecognizer = new UITapGestureRecognizer(OnViewTap) { CancelsTouchesInView = false };

            // The list starts closed.
            Hidden = true;
            Alpha = 0;
        }

        /// <summary>
        /// Needs both the parent that will hold the list and the view that opens it, because the
        /// dropdown is placed against the opener.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupDropdown(UIView parentView, UIView openerView)
        {
            parentView.AddSubview(this);
            SetupContraints(parentView, openerView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupContraints(UIView parentView, UIView openerView)
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            DropdownTableView.TranslatesAutoresizingMaskIntoConstraints = false;
            parentView.AddConstraints(new[]
            {
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Top, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Bottom),
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Left, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Left),
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Width, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Width),
            });
            AddConstraints(new[]
            {
                NSLayoutConstraint.Create(DropdownTableView, NSLayoutAttribute.Top, NSLayoutRelation.Equal, this, NSLayoutAttribute.Top),
                NSLayoutConstraint.Create(DropdownTableView, NSLayoutAttribute.Left, NSLayoutRelation.Equal, this, NSLayoutAttribute.Left),
                NSLayoutConstraint.Create(DropdownTableView, NSLayoutAttribute.Right, NSLayoutRelation.Equal, this, NSLayoutAttribute.Right),
                NSLayoutConstraint.Create(DropdownTableView, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, this, NSLayoutAttribute.Bottom),
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void MovedToSuperview()
        {
            base.MovedToSuperview();
            // A tap anywhere on the parent closes an open list.
            Superview?.AddGestureRecognizer(TapGestureRecognizer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void RemoveFromSuperview()
        {
            Superview?.RemoveGestureRecognizer(TapGestureRecognizer);
            base.RemoveFromSuperview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnViewTap(UITapGestureRecognizer reg)
        {
            if (!Hidden)
            {
                ShowHide(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDropdownHeight()
        {
            var count = 0;
            if (_itemsSource != null)
            {
                foreach (var item in _itemsSource)
                {
                    count++;
                }
            }
            Frame = new CGRect(Frame.X, Frame.Y, Frame.Width, count * DropdownTableView.EstimatedRowHeight);
            DropdownTableView.Frame = new CGRect(0, 0, Frame.Width, Frame.Height);
            DropdownTableView.ReloadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DropdownViewSource_SelectedItemChanged(object sender, EventArgs e)
        {
            // The list closes a moment after a pick, so the selection shows first.
            ShowHide(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowHide()
        {
            ShowHide(Hidden);
        }

        /// <summary>
        /// withDelay defaults to false, so the two-argument call with no delay acts at once. The
        /// overload with no arguments picks the state itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowHide(bool show, bool withDelay = false)
        {
            if (show)
            {
                Show(withDelay);
            }
            else
            {
                Hide(withDelay);
            }
        }

        /// <summary>
        /// Takes the show or hide action as a delegate, so one delay path serves both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoActionOnDelay(Action<bool> showHideAction, bool show)
        {
            var timer = new Timer(TIMER_FADE_MSSECS * 1000) { AutoReset = false };
            timer.Elapsed += (sender, e) =>
            {
                timer.Dispose();
                BeginInvokeOnMainThread(() => showHideAction(show));
            };
            timer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Show(bool withDelay)
        {
            if (withDelay)
            {
                DoActionOnDelay(s => ShowHide(s), true);
                return;
            }
            Hidden = false;
            Superview?.BringSubviewToFront(this);
            UIView.Animate(ANIMATION_DURATION_MSSECS, () => Alpha = 1);
            VisibilityChanged?.Invoke(this, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hide(bool withDelay)
        {
            if (withDelay)
            {
                DoActionOnDelay(s => ShowHide(s), false);
                return;
            }
            UIView.Animate(ANIMATION_DURATION_MSSECS, () => Alpha = 0, () => Hidden = true);
            VisibilityChanged?.Invoke(this, false);
        }
    }
}
