/*
 * Dropdown list that opens under an opener view: a table whose rows come from ItemsSource through
 * a DropdownViewSource, with a heading above and a clear button below. SetupDropdown adds it to a
 * parent and pins it under the opener with the opener's left edge and width, and Height sets how
 * tall it is. Show fades it in and Hide fades it out, each raising VisibilityChanged and running
 * IsOpenChanged with the new state. Picking a row stores it in Selected, runs InvokeOnCommand and
 * closes the list after a short delay; a tap on the parent also closes an open list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System;
using System.Timers;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.iOS.Sources;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class DropdownView : UIView
    {
        /// <summary>
        /// Delay before a delayed show or hide; System.Timers.Timer takes milliseconds, so this
        /// becomes 300.
        /// </summary>
        const double TIMER_FADE_SECS = 0.3;
        /// <summary>
        /// Passed to UIView.Animate, which takes seconds, so each fade lasts 0.3 seconds.
        /// </summary>
        const float ANIMATION_DURATION_MSSECS = 0.3f;

        /// <summary>
        /// Holds the DropdownTableView made in init; ItemsSource and PreferredHeight rely on its
        /// DropdownViewSource and its 100-point estimated row height.
        /// </summary>
        public UITableView DropdownTableView;
        /// <summary>
        /// Attached to the superview rather than this view, so taps outside the list can close it.
        /// </summary>
        public UITapGestureRecognizer TapGestureRecognizer;

        private IEnumerable _itemsSource;

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            // The source must be the DropdownViewSource set in init, or the cast throws; the
            // list's frame is then resized and the table reloaded.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _itemsSource = value; ((DropdownViewSource)DropdownTableView.Source).ItemsSource = value; UpdateDropdownHeight(); }
        }

        /// <summary>
        /// Raised as soon as a show or hide starts, with true for show, before the fade finishes.
        /// </summary>
        public event EventHandler<bool> VisibilityChanged;

        /// <summary>
        /// The heading above the list's rows.
        /// </summary>
        public UILabel AccountsNameLabel;

        /// <summary>
        /// Run with the picked item when a row is picked (a dropdown item gives its value).
        /// </summary>
        public ICommand InvokeOnCommand { get; set; }

        /// <summary>
        /// The picked item.
        /// </summary>
        public object Selected { get; set; }

        /// <summary>
        /// Under the rows; runs DidSelectCleaerCommand, which clears the choice.
        /// </summary>
        public UIButton ClearButton;

        public ICommand DidSelectCleaerCommand { get; set; }

        /// <summary>
        /// While false the list does not open.
        /// </summary>
        public bool IsExpandable { get; set; } = true;

        /// <summary>
        /// Run with the new visibility each time the list shows or hides.
        /// </summary>
        public ICommand IsOpenChanged { get; set; }

        private NSLayoutConstraint _heightConstraint;
        private UIColor _borderColor;
        /// <summary>
        /// Set true as soon as a show starts and false as soon as a hide starts, while Hidden only
        /// turns true when the fade-out ends.
        /// </summary>
        private bool _isVisible;

        /// <summary>
        /// Whether the list is open or opening (it stays on screen while it fades out).
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            // Goes through ShowHide without delay, so setting true is ignored while IsExpandable
            // is false.
            set => ShowHide(value);
        }

        /// <summary>
        /// The height that shows every row.
        /// </summary>
        public nfloat PreferredHeight => (_itemsSource?.Cast<object>().Count() ?? 0) * DropdownTableView.EstimatedRowHeight;

        /// <summary>
        /// Colours this view and the table together so no other colour shows behind the rows.
        /// </summary>
        public UIColor BackgroundColors
        {
            get => BackgroundColor;
            set
            {
                BackgroundColor = value;
                DropdownTableView.BackgroundColor = value;
            }
        }

        public UIColor BorderColors
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                // Every set also fixes the border width at 1 point; a null colour leaves the layer
                // with no border colour.
                Layer.BorderColor = value?.CGColor;
                Layer.BorderWidth = 1;
            }
        }

        /// <summary>
        /// Fixes the list's height (0 folds it away).
        /// </summary>
        public void Height(nfloat height)
        {
            // The constraint is made once and reused: the first call also turns off autoresizing
            // translation, and later calls only change its constant, e.g. Height(200) after
            // Height(0) resizes the same constraint.
            if (_heightConstraint == null)
            {
                TranslatesAutoresizingMaskIntoConstraints = false;
                _heightConstraint = HeightAnchor.ConstraintEqualTo(height);
                _heightConstraint.Active = true;
            }

            _heightConstraint.Constant = height;
        }

        /// <summary>
        /// Shows a row for each of the accounts.
        /// </summary>
        public void LoadCarDisplayElements(IEnumerable accounts)
        {
            ItemsSource = accounts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DropdownView()
        {
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
            DropdownTableView = new DropdownTableView();
            AccountsNameLabel = new UILabel();
            // The heading and clear button sit in the table's header and footer, so they scroll
            // with the rows.
            DropdownTableView.TableHeaderView = AccountsNameLabel;
            ClearButton = new UIButton();
            // With no command set, a tap on the clear button does nothing.
            ClearButton.TouchUpInside += (sender, e) => DidSelectCleaerCommand?.Execute(null);
            DropdownTableView.TableFooterView = ClearButton;
            var source = new DropdownViewSource(DropdownTableView);
            // Row picks come back through this event to DropdownViewSource_SelectedItemChanged.
            source.SelectedItemChanged += DropdownViewSource_SelectedItemChanged;
            DropdownTableView.Source = source;
            AddSubview(DropdownTableView);

            // CancelsTouchesInView false lets the tap still reach the view under the finger, so
            // closing the list does not swallow a tap on another control.
            TapGestureRecognizer = new UITapGestureRecognizer(OnViewTap) { CancelsTouchesInView = false };

            // The list starts closed.
            Hidden = true;
            // Zero alpha is what Show fades up from.
            Alpha = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupDropdown(UIView parentView, UIView openerView)
        {
            // Must be added before the constraints, since they relate this view to views in the
            // parent.
            parentView.AddSubview(this);
            SetupContraints(parentView, openerView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupContraints(UIView parentView, UIView openerView)
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            DropdownTableView.TranslatesAutoresizingMaskIntoConstraints = false;
            // Sets top, left and width only; a height constraint comes from Height.
            parentView.AddConstraints(new[]
            {
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Top, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Bottom),
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Left, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Left),
                NSLayoutConstraint.Create(this, NSLayoutAttribute.Width, NSLayoutRelation.Equal, openerView, NSLayoutAttribute.Width),
            });
            // The table fills this view edge to edge.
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
            // Removed before the base call, while Superview still points at the parent that holds
            // the recognizer.
            Superview?.RemoveGestureRecognizer(TapGestureRecognizer);
            base.RemoveFromSuperview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnViewTap(UITapGestureRecognizer reg)
        {
            // A tap on a closed list does nothing; a list still fading out has Hidden false and
            // gets Hide again.
            if (!Hidden)
            {
                ShowHide(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDropdownHeight()
        {
            // Counts by enumerating, since a plain IEnumerable has no Count; e.g. 3 items and a
            // 100-point estimate give a 300-point frame, and null gives 0.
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
            // Reloads so the table reads the new items from its source.
            DropdownTableView.ReloadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DropdownViewSource_SelectedItemChanged(object sender, EventArgs e)
        {
            // The sender is the DropdownViewSource made in init.
            Selected = ((DropdownViewSource)sender).SelectedItem;
            // A DropdownItem passes its Value; any other pick, null included, passes as it is.
            InvokeOnCommand?.Execute(Selected is DropdownItem item ? item.Value : Selected);
            // The list closes a moment after a pick, so the selection shows first.
            ShowHide(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowHide()
        {
            // Toggles: a hidden list opens, and a shown one, including one still fading out,
            // closes.
            ShowHide(Hidden);
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoActionOnDelay(Action<bool> showHideAction, bool show)
        {
            // AutoReset false makes the timer fire once; it disposes itself in its handler.
            var timer = new Timer(TIMER_FADE_SECS * 1000) { AutoReset = false };
            timer.Elapsed += (sender, e) =>
            {
                timer.Dispose();
                // Elapsed runs on a thread-pool thread, so the UIKit work is sent back to the main
                // thread.
                BeginInvokeOnMainThread(() => showHideAction(show));
            };
            timer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Show(bool withDelay)
        {
            // Checked before any delay, so a locked list neither opens now nor schedules an
            // opening.
            if (!IsExpandable)
            {
                return;
            }
            if (withDelay)
            {
                // After the delay ShowHide(true) runs without delay, which comes through here
                // again and checks IsExpandable once more.
                DoActionOnDelay(s => ShowHide(s), true);
                return;
            }
            _isVisible = true;
            Hidden = false;
            // Raised above its siblings so the open list draws over views added after it.
            Superview?.BringSubviewToFront(this);
            UIView.Animate(ANIMATION_DURATION_MSSECS, () => Alpha = 1);
            VisibilityChanged?.Invoke(this, true);
            IsOpenChanged?.Execute(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hide(bool withDelay)
        {
            if (withDelay)
            {
                DoActionOnDelay(s => ShowHide(s), false);
                return;
            }
            _isVisible = false;
            // Hidden is set only in the completion, after alpha reaches 0, so the list stays on
            // screen while it fades.
            UIView.Animate(ANIMATION_DURATION_MSSECS, () => Alpha = 0, () => Hidden = true);
            VisibilityChanged?.Invoke(this, false);
            IsOpenChanged?.Execute(false);
        }
    }
}
