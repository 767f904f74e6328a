using System.Collections.Generic;
using System.Linq;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// A value with the rules it must pass. Validate() runs the rules in order; the first rule
    /// that fails gives the message. A failing Warning rule (or warning-list rule) is shown but leaves
    /// the value valid.
    /// </summary>
    public class ValidatableObject<T> : MvxNotifyPropertyChanged, IValidatableObject<T>
    {
        private T _value;
        private bool _isValid = true;
        private IValidationRule _firstErrorRule;
        private bool _controlIsFocused;
        private bool _areWarningsVisible;

        public ValidatableObject()
        {
        }

        public ValidatableObject(T value, params IValidationRule<T>[] validations)
        {
            _value = value;
            Validations.AddRange(validations);
        }

        public List<IValidationRule<T>> Validations { get; set; } = new List<IValidationRule<T>>();

        /// <summary>
        /// Rules whose failure is shown as a warning and never makes the value invalid.
        /// </summary>
        public List<IValidationRule<T>> WarningValidationRules { get; } = new List<IValidationRule<T>>();

        public virtual T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public bool IsValid
        {
            get => _isValid;
            protected set => SetProperty(ref _isValid, value);
        }

        public IValidationRule FirstErrorRule
        {
            get => _firstErrorRule;
            protected set
            {
                if (SetProperty(ref _firstErrorRule, value))
                {
                    RaisePropertyChanged(nameof(FirstErrorMessage));
                    RaisePropertyChanged(nameof(FirstErrorValidationType));
                    RaisePropertyChanged(nameof(ShowMessage));
                }
            }
        }

        public string FirstErrorMessage => FirstErrorRule?.ValidationMessage;

        public string ErrorMessage { get; set; }

        public ValidationType FirstErrorValidationType => FirstErrorRule?.ValidationType ?? ValidationType.None;

        public bool ShowMessage => FirstErrorRule != null && !string.IsNullOrEmpty(FirstErrorMessage);

        /// <summary>
        /// True while a warning rule fails.
        /// </summary>
        public bool AreWarningsVisible
        {
            get => _areWarningsVisible;
            protected set => SetProperty(ref _areWarningsVisible, value);
        }

        public virtual bool ControlIsFocused
        {
            get => _controlIsFocused;
            set => SetProperty(ref _controlIsFocused, value);
        }

        public virtual bool Validate()
        {
            var failed = Validations.Where(rule => !rule.Check(Value)).ToList();
            FirstErrorRule = failed.FirstOrDefault() ?? WarningValidationRules.FirstOrDefault(rule => !rule.Check(Value));
            IsValid = failed.All(rule => rule.ValidationType == ValidationType.Warning);
            AreWarningsVisible = WarningValidationRules.Any(rule => !rule.Check(Value));
            return IsValid;
        }
    }
}
