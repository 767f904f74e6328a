/*
 * Holds one labelled, possibly unset payment amount that can be validated and observed. Setting
 * Amount copies the value into an attached ValidatableAmount, if there is one, and raises
 * AmountDidChange. Validate runs the Validations rules and raises a change for IsValid. IsValid
 * combines the attached object's result with the last rule check, and CompareTo orders amounts
 * with unset ones first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    public class PaymentAmount : BaseNotifyPropertyChanged, IPaymentAmount, IComparable, IMvxLocalizedTextSourceOwner
    {
        private decimal? _amount;
        private string _title;
        private ValidatableObject<decimal?> _validatableAmount;
        private EventHandler _amountDidChange;
        private AmountToPaySelection _amountToPaySelection;

        public PaymentAmount(string title = null, decimal? amount = null)
        {
            Title = title;
            Amount = amount;
        }

        public PaymentAmount(decimal? amount = null) :
            this(string.Empty, amount)
        {

        }

        public PaymentAmount() :
            this(null)
        {

        }

        public ValidatableObject<decimal?> ValidatableAmount
        {
            get => _validatableAmount;
            set => _validatableAmount = value;
        }
        public event EventHandler AmountDidChange
        {
            add => _amountDidChange += value;
            remove => _amountDidChange -= value;
        }

        /// <summary>
        /// Raises AmountDidChange on every set, even when the value is unchanged. The constructors
        /// set it too, but no handler can be attached yet, so that first change is never observed.
        /// </summary>
        public virtual decimal? Amount
        {
            set
            {
                _amount = value;
                if (_validatableAmount is object)
                {
                    _validatableAmount.Value = _amount;
                }
                OnAmountDidChange();
            }
            get => _amount;
        }

        /// <summary>
        /// Starts true, because no rules have run and no ValidatableAmount is attached. Changing
        /// Amount does not reset the rule result, so Validate must be called again.
        /// </summary>
        public bool IsValid => (_validatableAmount?.IsValid ?? true) && _rulesValid;

        public decimal? MinAmount { get; set; }

        public decimal? MaxAmount { get; set; }

        public List<IValidationRule<decimal>> Validations { get; } = new List<IValidationRule<decimal>>();

        private bool _rulesValid = true;

        /// <summary>
        /// Checks the amount (0 when unset) against every rule.
        /// </summary>
        public bool Validate()
        {
            // An unset amount is checked as 0, so a rule that needs more than zero fails for null.
            // With no rules, All returns true.
            _rulesValid = Validations.All(rule => rule.Check(Amount ?? 0));
            RaisePropertyChanged(nameof(IsValid));
            return _rulesValid;
        }

        public AmountToPaySelection AmountToPaySelection { get => _amountToPaySelection; set => _amountToPaySelection = value; }

        public string Title { get => _title; set => _title = value; }

        public int OptionalPointsValue { get; set; }

        /// <summary>
        /// False for null, zero or negative amounts; 12.50 gives true.
        /// </summary>
        public bool Visibility => this.Amount.GetValueOrDefault() > 0;

        /// <summary>
        /// Orders by amount; no amount comes first.
        /// </summary>
        public int CompareTo(object obj) => Nullable.Compare(Amount, (obj as IPaymentAmount)?.Amount);

        protected void OnAmountDidChange()
        {
            _amountDidChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
