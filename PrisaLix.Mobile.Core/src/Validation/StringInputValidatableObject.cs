/*
 * Holds a text field's value and rules, and raises the events the screens listen to. Setting Value
 * cuts the text to MaxLength, runs ValueSetCallback and, only when the text really changed, raises
 * OnChange and then OnAmountDidChange. InitValue instead writes the base value directly, with no
 * cut, callback or change events. Validate skips the rules for an empty value when
 * ByPassValidationIfEmpty is set, and ToggleHasError then copies the result into HasError and
 * IsInvalid for the view.
 */
using System;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// A text field's value and rules. An empty value passes when ByPassValidationIfEmpty is set;
    /// a text longer than MaxLength is cut.
    /// </summary>
    public class StringInputValidatableObject : InputValidatableObject<string>
    {
        private bool _hasError;
        private bool _isEnabled = true;

        public StringInputValidatableObject()
        {
        }

        public StringInputValidatableObject(int maxLength)
        {
            MaxLength = maxLength;
        }

        /// <summary>
        /// Only the Email type adds a rule; any other type leaves the field with no rules.
        /// </summary>
        public StringInputValidatableObject(Enums.ValidationType validationType)
        {
            if (validationType == Enums.ValidationType.Email)
            {
                Validations.Add(new EmailRule());
            }
        }

        public event EventHandler<bool> OnFocusedChanged;

        public event EventHandler<string> OnChange;

        public event EventHandler<string> OnAmountDidChange;

        /// <summary>
        /// Set only by the int constructor; null means the text is never cut.
        /// </summary>
        public int? MaxLength { get; }

        /// <summary>
        /// Runs each time the value is set.
        /// </summary>
        public Action ValueSetCallback { get; set; }

        public bool ByPassValidationIfEmpty { get; set; }

        public string ValueForCompare { get; set; }

        public bool HasError
        {
            get => _hasError;
            private set => SetProperty(ref _hasError, value);
        }

        public bool IsInvalid => HasError;

        public bool IsEnabled
        {
            get => _isEnabled;
            private set => SetProperty(ref _isEnabled, value);
        }

        public override string Value
        {
            set
            {
                // For example, with MaxLength 4, "123456" is stored as "1234", and the handlers
                // receive the cut text.
                if (MaxLength.HasValue && value != null && value.Length > MaxLength.Value)
                {
                    value = value.Substring(0, MaxLength.Value);
                }

                // Compared before the base setter runs, because afterwards the two values are
                // equal.
                var changed = Value != value;
                base.Value = value;
                // Invoked on every set, even when the text is unchanged.
                ValueSetCallback?.Invoke();
                if (changed)
                {
                    OnChange?.Invoke(this, value);
                    OnAmountDidChange?.Invoke(this, value);
                }
            }
        }

        public override bool ControlIsFocused
        {
            set
            {
                // OnFocusedChanged fires only when the focus actually changes.
                if (ControlIsFocused != value)
                {
                    base.ControlIsFocused = value;
                    OnFocusedChanged?.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Sets the first value without raising OnChange.
        /// </summary>
        public void InitValue(string value)
        {
            // The OnChange handlers are detached for the write and restored afterwards, so
            // subscribers keep their subscriptions.
            var handlers = OnChange;
            OnChange = null;
            base.Value = value;
            OnChange = handlers;
        }

        /// <summary>
        /// With true, the value is validated now, so its errors show from the start.
        /// </summary>
        public void InitShouldValidate(bool shouldValidate)
        {
            if (shouldValidate)
            {
                Validate();
            }
        }

        /// <summary>
        /// Shows the error state that the last validation left.
        /// </summary>
        public void ToggleHasError()
        {
            // IsInvalid is computed from HasError, so it needs its own notification.
            HasError = !IsValid;
            RaisePropertyChanged(nameof(IsInvalid));
        }

        public void SetDisabled()
        {
            IsEnabled = false;
        }

        public override bool Validate()
        {
            // An empty value counts as valid with no error rule, so no message shows.
            if (ByPassValidationIfEmpty && string.IsNullOrEmpty(Value))
            {
                FirstErrorRule = null;
                IsValid = true;
            }
            else
            {
                base.Validate();
            }

            ToggleHasError();
            return IsValid;
        }
    }
}
