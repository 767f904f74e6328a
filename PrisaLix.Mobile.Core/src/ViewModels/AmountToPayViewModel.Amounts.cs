using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The amount fields of the amount-to-pay screen: the amount being paid, the typed other
    /// amount, and how the parameter's amounts and limits reach them.
    /// </summary>
    public sealed partial class AmountToPayViewModel
    {
        private AmountToPayParameter _parameter;
        private IPaymentAmount _minAllowedPaymentAmount;

        /// <summary>
        /// The amount being paid; each option writes its amount here.
        /// </summary>
        public InputValidatableObject<decimal?> ValidatableToPay { get; private set; }

        /// <summary>
        /// The other amount as the customer types it, with cents.
        /// </summary>
        public StringInputValidatableObject ValidatableToPayWithCents { get; private set; }

        private void MapParameterValues(AmountToPayParameter parameter)
        {
            _parameter = parameter;
            _analyticsFlow = parameter.AnalyticsFlow;
            _maxPrincipalAmount = parameter.MaxPrincipalAmount;
            CurrentAmountDue = parameter.NextDue;
            PastAmountDue = parameter.PastDue;
            TotalAmountDue = parameter.TotalDue;
            ShowPrincipalPayments = parameter.ShowPrincipalPayments;
            ShowPrincipalOnlyPayments = parameter.ShowPrincipalOnlyPayments;
            ShowPrincipalAdditionalPayments = parameter.ShowAdditionalPrincipalPayments;
            // The total due is the least a principal payment may come to, the parameter's
            // maximum the most.
            _minAllowedPaymentAmount = TotalAmountDue ?? new PaymentAmount();
            PrincipalOnlyAmount = new PaymentAmount { AmountToPaySelection = AmountToPaySelection.PrincipalOnlyAmount, MinAmount = _minAllowedPaymentAmount.Amount, MaxAmount = _maxPrincipalAmount };
            PrincipalAdditionalAmount = new PaymentAmount { AmountToPaySelection = AmountToPaySelection.PrincipalAdditionalAmount, MinAmount = _minAllowedPaymentAmount.Amount, MaxAmount = _maxPrincipalAmount };
            OtherAmount = new PaymentAmount { AmountToPaySelection = AmountToPaySelection.OtherAmount, Title = Constants.Strings.PaymentAmount.OtherAmountTitle };
            PaymentAmount = CurrentAmountDue;
            ValidatableToPay = new InputValidatableObject<decimal?>();
            ValidatableToPayWithCents = new StringInputValidatableObject();
        }

        private void ConfigurePaymentValidationRules()
        {
            AddValidations();
            ValidatableToPayWithCents.Validations.Add(new IsDecimalRule<string>());
        }

        /// <summary>
        /// The other amount starts as the current amount due, so the first checks have a value.
        /// </summary>
        private void SetOtherValueForStartingValidations()
        {
            ValidatableToPay.Value = _currentAmountDue?.Amount;
            ValidatableToPayWithCents.InitValue(_currentAmountDue?.Amount?.ToString("0.00", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// A typed other amount that parses becomes the amount being paid.
        /// </summary>
        private void PaymentAmountOnAmountDidChange(object sender, string e)
        {
            if (PaymentAmountSelection == AmountToPaySelection.OtherAmount && TryParseToDecimalPaymentAmount(out var amount))
            {
                ValidatableToPay.Value = amount;
                ((PaymentAmount)OtherAmount).Amount = amount;
                UpdatePaymentBreakdown(amount);
            }

            OtherAmountChanged();
        }

        private bool TryParseToDecimalPaymentAmount(out decimal amount)
            => decimal.TryParse(ValidatableToPayWithCents?.Value, NumberStyles.Number, CultureInfo.CurrentCulture, out amount);

        private bool TryParseToDecimalValidatablePaymentAmount(out decimal amount)
        {
            amount = ValidatableToPay?.Value ?? 0;
            return ValidatableToPay?.Value != null;
        }

        /// <summary>
        /// The principal amount of the principal option chosen.
        /// </summary>
        private bool TryParseToDecimalPrincipalAmount(out decimal? amount)
        {
            amount = PrincipalAmountSelection == AmountToPaySelection.Minimum ? _principalOnlyAmount?.Amount : _principalAdditionalAmount?.Amount;
            return amount != null;
        }

        /// <summary>
        /// An amount of zero or less is not offered, so the view is told only of the others.
        /// </summary>
        private void FilterIncomingValue(IPaymentAmount value)
        {
            if (value?.Amount > 0)
            {
                RaisePropertyChanged(value == _currentAmountDue ? nameof(CurrentAmountDue) : value == _pastAmountDue ? nameof(PastAmountDue) : nameof(TotalAmountDue));
                RaisePropertyChanged(nameof(DisplayAdditionalPrincipalAmount));
            }
        }

        /// <summary>
        /// The typed other amount becomes the amount being paid; principal payments show as the
        /// parameter asked.
        /// </summary>
        private void SetOtherAmount(bool validate)
        {
            ValidatableToPay.Value = TryParseToDecimalPaymentAmount(out var amount) ? amount : (decimal?)null;
            ShowPrincipalPayments = _parameter?.ShowPrincipalPayments ?? false;
            if (validate)
            {
                ValidatableToPayWithCents.Validate();
            }
        }

        private void PaymentAmountSelectionChanged(AnalyticsState analyticsState)
        {
            _analyticsState = analyticsState;
            UpdatePaymentBreakdown(ValidatableToPay?.Value);
            RaisePropertyChanged(nameof(IsPastAmountDueSelected));
            RaisePropertyChanged(nameof(IsTotalAmountDueSelected));
            RaisePropertyChanged(nameof(ShowPrincipalPayments));
            RaisePropertyChanged(nameof(IsConfirmAmountButtonEnabled));
        }

        /// <summary>
        /// The typed amount is followed while the screen shows; the principal amounts only where
        /// the parameter offers them.
        /// </summary>
        private void AddPluginConditionally()
        {
            ValidatableToPayWithCents.OnAmountDidChange += PaymentAmountOnAmountDidChange;
            if (ShowPrincipalOnlyPayments)
            {
                PrincipalOnlyAmount.AmountDidChange += PrincipalAmountOnAmountDidChange;
            }

            if (ShowPrincipalAdditionalPayments)
            {
                PrincipalAdditionalAmount.AmountDidChange += PrincipalAmountOnAmountDidChange;
            }
        }

        private void TotalAmountOnAmountDidChange_UpdateMinAmount(object sender, EventArgs e)
        {
            PrincipalOnlyAmount.MinAmount = _minAllowedPaymentAmount.Amount;
            PrincipalAdditionalAmount.MinAmount = _minAllowedPaymentAmount.Amount;
        }

        private bool SetProperty<T>(ref T storage, T value, bool raisePropertyChanged, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            if (raisePropertyChanged)
            {
                RaisePropertyChanged(propertyName);
            }

            return true;
        }
    }
}
