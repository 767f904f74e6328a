/*
 * A tappable radio-style box that, on a tap anywhere on it, marks itself selected and raises
 * ViewSelectedEvent. The selected state is drawn by adding the icon to an inner container or
 * removing it. Each move to a superview attaches a fresh tap recognizer and turns off touches on
 * the children so the tap lands on this view. Nothing here clears the selection of other radio
 * views, so any such grouping rests with the event's listeners.
 */
using System;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseRadioButtonView : UIView
    {
        private UIView _outerContainer;
        private UIImageView _selectedIcon;
        private bool _isSelected;

        /// <summary>
        /// Write-only, and each subclass decides how the value is shown.
        /// </summary>
        public abstract string FieldValue { set; }
        protected UITapGestureRecognizer _selectedGesture;

        public UIView OuterContainer
        {
            get => _outerContainer;
            private set => _outerContainer = value;
        }

        public UIImageView SelectedIcon
        {
            get => _selectedIcon;
            private set => _selectedIcon = value;
        }

        public bool IsSelected
        {
            get => _isSelected;
            // Any set, even to the current value, redraws the selected state straight away.
            set
            {
                _isSelected = value;
                UpdateSelectedState();
            }
        }

        public event EventHandler<EventArgs> ViewSelectedEvent;

        public BaseRadioButtonView(bool isSelected)
        {
            // Sets the field rather than the property, so nothing is drawn here. MovedToSuperview
            // applies the state when the view enters a hierarchy.
            _isSelected = isSelected;
            _outerContainer = new UIView();
            AddSubview(_outerContainer);
            // Not added to any view here. UpdateSelectedState puts it in the container only while
            // the view is selected.
            _selectedIcon = new RadioButtonIcon();
        }

        public void OnViewSelected(EventArgs e) => ViewSelectedEvent?.Invoke(this, e);

        protected virtual void UpdateSelectedState()
        {
            // The icon sits in the outer container only while selected. The 1-point border is set
            // in both cases.
            if (_isSelected)
                _outerContainer.AddSubview(_selectedIcon);
            else
                _selectedIcon.RemoveFromSuperview();

            Layer.BorderWidth = 1;
        }

        /// <summary>
        /// Sets IsSelected before raising the event, so listeners already see this view as
        /// selected.
        /// </summary>
        private void ViewSelected(object sender, EventArgs e)
        {
            IsSelected = true;
            OnViewSelected(e);
        }

        /// <summary>
        /// Runs on every move, including removal, and replaces the tap recognizer with a new one each
        /// time. The children ignore touches so that taps reach this view.
        /// </summary>
        public override void MovedToSuperview()
        {
            base.MovedToSuperview();
            UserInteractionEnabled = true;
            if (_outerContainer.Superview != this)
                AddSubview(_outerContainer);
            // Drops the previous recognizer so repeated moves leave only one on the view.
            if (_selectedGesture != null)
                RemoveGestureRecognizer(_selectedGesture);
            _selectedGesture = new UITapGestureRecognizer(OnViewTap);
            AddGestureRecognizer(_selectedGesture);
            _outerContainer.UserInteractionEnabled = false;
            _selectedIcon.UserInteractionEnabled = false;
            UpdateSelectedState();
        }

        public override void RemoveFromSuperview()
		{
			// Detaches the children and the recognizer, then clears the recognizer field before
			// the base removal.
			_outerContainer.RemoveFromSuperview();
			_selectedIcon.RemoveFromSuperview();  
			RemoveGestureRecognizer(_selectedGesture);
			_selectedGesture = null;
			base.RemoveFromSuperview();  
		}  

        /// <summary>
        /// The superview is passed as sender to ViewSelected, which ignores it. The raised event
        /// still names this view as its sender.
        /// </summary>
        private void OnViewTap(UITapGestureRecognizer reg) => ViewSelected(Superview, EventArgs.Empty);
    }
}
