using System;
using Foundation;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class DatePicker
    {
        private DateTimeOffset? _minDate;
        private DateTimeOffset? _maxDate;

        /// <summary>
        /// Raised when the user turns the wheel to another day, so a Date binding is two-way.
        /// </summary>
        public event EventHandler DateChanged;

        /// <summary>
        /// The picked date; setting it moves the picker to that day.
        /// </summary>
        public DateTimeOffset Date
        {
            get => _selectedDate;
            set
            {
                _selectedDate = value;
                SelectedDateValue = value;
            }
        }

        /// <summary>
        /// The earliest and latest days the picker offers.
        /// </summary>
        public DateTimeOffset? MinDate
        {
            get => _minDate;
            set
            {
                _minDate = value;
                if (_datePicker != null)
                    _datePicker.MinimumDate = value.HasValue ? (NSDate)value.Value.Date : null;
            }
        }

        public DateTimeOffset? MaxDate
        {
            get => _maxDate;
            set
            {
                _maxDate = value;
                if (_datePicker != null)
                    _datePicker.MaximumDate = value.HasValue ? (NSDate)value.Value.Date : null;
            }
        }

        /// <summary>
        /// The date already saved, marked apart from the current selection.
        /// </summary>
        public DateTimeOffset? HighlightedDate { get; set; }

        /// <summary>
        /// Closes the picker.
        /// </summary>
        public void HandleDissmissTapped()
        {
            Hidden = true;
        }

        /// <summary>
        /// The AutoPay start-date form: the picker starts closed and its screen opens it.
        /// </summary>
        public void UpdatePickerForAutoPay()
        {
            Hidden = true;
        }
    }
}
