/*
 * Holds the state of a date picker: the selectable range, the chosen date wrapped for validation,
 * and whether the picker is shown. Owners register Action callbacks through write-only properties.
 * One callback runs when the wrapped date raises PropertyChanged, and the other runs after each
 * visibility toggle. The toggle command flips DatePickerVisible and then calls the visibility
 * callback.
 */
using System;
using System.Runtime.CompilerServices;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Validation;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    public sealed class DatePickerViewModel : MvxNotifyPropertyChanged
    {
        bool _datePickerVisible;
        DateTimeOffset _maxDatePickerDate, _minDatePickerDate;
        ValidatableObject<DateTimeOffset?> _selectedDate;

        /// <summary>
        /// This constructor leaves SelectedDate null; only the other constructor creates it.
        /// </summary>
        public DatePickerViewModel() : base()
        {
            _toggleDatePickerVisibilityCommand = new MvxCommand(OnToggleDatePickerVisibility);
        }

        public DatePickerViewModel(DateTimeOffset? selectedDate, Action selectedDateValueChanged) : this()
        {
            _selectedDate = new ValidatableObject<DateTimeOffset?>(selectedDate);
            // The lambda reads the field when it runs, so the callback stored on the next line, or
            // one set later through SelectedDateValueChanged, is the one invoked. The handler is
            // attached only to the object created here.
            _selectedDate.PropertyChanged += (sender, e) => _selectedDateValueChanged?.Invoke();
            _selectedDateValueChanged = selectedDateValueChanged;
        }
        
        public DateTimeOffset MinDatePickerDate
        {
            get { return _minDatePickerDate; }
            set { SetProperty(ref _minDatePickerDate, value); }
        }

        public DateTimeOffset MaxDatePickerDate
        {
            get { return _maxDatePickerDate; }
            set { SetProperty(ref _maxDatePickerDate, value); }
        }

        public ValidatableObject<DateTimeOffset?> SelectedDate
        {
            get { return _selectedDate; }
            set { SetProperty(ref _selectedDate, value); }
        }

        Action _selectedDateValueChanged;
        public Action SelectedDateValueChanged
        {
            set => _selectedDateValueChanged = value;
        }

        #region Visibility

        public bool DatePickerVisible
        {
            get => _datePickerVisible;
            set => SetProperty(ref _datePickerVisible, value);
        }

        Action _datePickerVisibilityChanged = null;
        public Action DatePickerVisibilityChanged
        {
            set => _datePickerVisibilityChanged = value;
        }

        readonly MvxCommand _toggleDatePickerVisibilityCommand;
        public IMvxCommand ToggleDatePickerVisibilityCommand => _toggleDatePickerVisibilityCommand;

        public void OnToggleDatePickerVisibility()
        {
            // The flag is flipped first, so the callback reads the new visibility.
            DatePickerVisible = !DatePickerVisible;
            _datePickerVisibilityChanged?.Invoke();
        }

        #endregion Visibility
    }
}
