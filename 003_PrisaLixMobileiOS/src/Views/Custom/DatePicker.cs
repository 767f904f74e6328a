/*
 * A bordered panel holding a date picker and a tappable submit label. Both subviews are created
 * the first time the view is moved into a superview. Later moves into a superview rehook the
 * picker's ValueChanged handler and the label's tap recognizer, which RemoveFromSuperview unhooks.
 * A change in the picker is stored and raised as DateChanged, and a tap on the label raises
 * DonePressed. SelectedDateValue only takes effect once the picker exists.
 */
using System;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.iOS.Helpers;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Models;
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.Models.Constants;
using AccessibilityHelpers = PrisaLix.Mobile.iOS.Helpers.AccessibilityHelpers;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DatePicker : BorderedUIView
    {
        private UIDatePicker _datePicker;
        private UILabel _submitButton;
        private UITapGestureRecognizer _donePressedGesture;
        private DateTimeOffset _selectedDate;

        public event EventHandler<EventArgs> DonePressed;

        /// <summary>
        /// Raises DonePressed with this view as sender; the submit label's tap recognizer is what
        /// calls it.
        /// </summary>
        public void OnDonePressed(EventArgs e)
        {
            DonePressed?.Invoke(this, e);
        }

        public DateTimeOffset SelectedDateValue
        {
            set
            {
                // Before the first MovedToSuperview the picker is null and the value is ignored,
                // so the date has to be set after the view is attached. Only the date part of the
                // value is passed on.
                if (_datePicker != null)
                    _datePicker.Date = (NSDate)DateTimeHelper.ToNsDate(value.Date);
            }
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Reads the date back from the sending picker, converting NSDate to DateTime, and only
            // then notifies listeners.
            _selectedDate = new DateTimeOffset((DateTime)((UIDatePicker)sender).Date);
            DateChanged?.Invoke(this, EventArgs.Empty);
        }

        public sealed override void MovedToSuperview()
        {
            if (_datePicker == null)
            {
                _datePicker = new UIDatePicker
                {
                    BackgroundColor = UIColor.White,
                    TranslatesAutoresizingMaskIntoConstraints = false,
                    AccessibilityIdentifier = AccessibilityIdConstants.DatePickerDate,
                    Mode = UIDatePickerMode.Date
                };

                // Starts on today's date with the time part removed.
                _datePicker.Date = (NSDate)DateTimeHelper.ToNsDate(DateTime.Now.Date);

                // Update the date value
                _datePicker.ValueChanged += DatePicker_ValueChanged;

                AddSubview(_datePicker);
                // Add constraints to the wrapper to prevent the date picker from stretching in size.
                this.AddConstraints(
                    _datePicker.AtTopOf(this, -PaddingConstants.Small),
                    _datePicker.AtLeftOf(this).Plus(PaddingConstants.Default),
                    _datePicker.AtRightOf(this).Minus(PaddingConstants.Default),
                    _datePicker.AtBottomOf(this, -PaddingConstants.Default)
                );
            }
            else if (Superview != null)
            {
                // Removing before adding keeps a single subscription even when the view moves
                // again without a removal in between, because removing a handler that is not
                // subscribed does nothing.
                _datePicker.ValueChanged -= DatePicker_ValueChanged;
                _datePicker.ValueChanged += DatePicker_ValueChanged;
            }
            if(_submitButton == null)
            {
                _submitButton = UIHelper.CreateDisplayLabel(AssetHelper.GetFormattedLabel(LabelAssetIds.Submit), LabelStyle.P1UrlDarkest, numberOfLines: 0);
                _submitButton.AccessibilityIdentifier = AccessibilityHelpers.CreateId(AccessibilityIdConstants.SubmitButton);
                _submitButton.TextColor = MobileStyle.TextColor;
                _submitButton.Font = UIHelper.GetFont(FontSizeConstants.Heading4, FontType.Bold);

                _donePressedGesture = new UITapGestureRecognizer(() => OnDonePressed(EventArgs.Empty));
                _submitButton.UserInteractionEnabled = true;
                _submitButton.AddGestureRecognizer(_donePressedGesture);

                AddSubview(_submitButton);
                // The label sits a fixed 195 points from the top edge and is inset by the default
                // padding on both sides.
                this.AddConstraints(
                              _submitButton.AtTopOf(this, 195),
                              _submitButton.AtRightOf(this).Minus(PaddingConstants.Default),
                              _submitButton.AtLeftOf(this).Plus(PaddingConstants.Default));

            }
            else if (Superview != null)
            {
                // Reattaches the same recognizer that RemoveFromSuperview took off.
                _submitButton.AddGestureRecognizer(_donePressedGesture);
            }
        }

        /// <summary>
        /// Unhooks handlers on removal; a later MovedToSuperview onto a superview rehooks them.
        /// </summary>
        public sealed override void RemoveFromSuperview()
        {
            if (_datePicker != null)
            {
                _datePicker.ValueChanged -= DatePicker_ValueChanged;
            }
            if(_submitButton != null)
            _submitButton.RemoveGestureRecognizer(_donePressedGesture);

            // The handlers are unhooked before the base removal runs, so a detached picker and
            // label raise no events.
            base.RemoveFromSuperview();
        }
    }
}
