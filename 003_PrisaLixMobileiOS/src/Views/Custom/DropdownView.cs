using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using System.Timers;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Extensions.Platform;
using UIKit;
using static System.Diagnostics.Contracts.Contract;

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
            set { }
        }

        /// <summary>
        /// The bool argument carries the new visibility state; subscribers hear about each show or
        /// hide.
        /// </summary>
        public event EventHandler<bool> VisibilityChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropdownView()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        /// <summary>
        /// Needs both the parent that will hold the list and the view that opens it, because the
        /// dropdown is placed against the opener.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupDropdown(UIView parentView, UIView openerView)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupContraints(UIView parentView, UIView openerView)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void MovedToSuperview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override void RemoveFromSuperview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnViewTap(UITapGestureRecognizer reg)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDropdownHeight()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DropdownViewSource_SelectedItemChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowHide()
        {
        }

        /// <summary>
        /// withDelay defaults to false, so the two-argument call with no delay acts at once. The
        /// overload with no arguments picks the state itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowHide(bool show, bool withDelay = false)
        {
        }

        /// <summary>
        /// Takes the show or hide action as a delegate, so one delay path serves both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoActionOnDelay(Action<bool> showHideAction, bool show)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Show(bool withDelay)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hide(bool withDelay)
        {
        }
    }
}
