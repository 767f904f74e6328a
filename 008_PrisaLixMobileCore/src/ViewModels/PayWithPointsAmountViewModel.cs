using System;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Lets the user pick the minimum, the maximum or another points-backed payment amount, kept
    /// within the bounds passed to Prepare.
    /// </summary>
    public sealed class PayWithPointsAmountViewModel : BasePaymentAmountViewModel<PayWithPointsAmountParameter>
    {
        private IPaymentAmount _maxAvailableAmount;
        private IPaymentAmount _minAvailableAmount;

        public string MinAvailableAmount => $"{_minAvailableAmount.PaymentValue:C2}";

        public string MaxAvailableAmount => $"{_maxAvailableAmount.PaymentValue:C2}";

        public string MaxAvailablePoints => _maxAvailableAmount.OptionalPointsValue.ToString();

        public string OtherPoints => $"{Amount}";

        /// <summary>
        /// Reads the backing field, which the selection handlers set before raising this property.
        /// </summary>
        public bool IsMaxAvailableAmountSelected => _paymentAmountSelection == PaymentAmountSelections.MaxAmount;

        protected override sealed string TitleLocalizationResource => "SelectPointsAmountPageTitle";

        public override sealed void SendAnalytics()
        {
            Analytics.SendEvent(GetType().Name, _minAvailableAmount.Minimum);
        }

        public override sealed void Prepare(PayWithPointsAmountParameter parameter)
        {
            _minAvailableAmount = parameter.MinAmount;
            _maxAvailableAmount = parameter.MaxAmount;
            // The starting selection state comes from the minimum amount object.
            PaymentSelectionState = _minAvailableAmount.SelectionState;
        }

        protected override sealed void PaymentAmountSelectionChanged()
        {
            switch (PaymentAmountSelection)
            {
                case PaymentAmountSelections.MinimumAmount:
                    MinimumAmountSelected();
                    break;

                case PaymentAmountSelections.OtherAmount:
                    OtherAmountSelected();
                    break;

                case PaymentAmountSelections.MaxAmount:
                    MaxAvailableAmountSelected();
                    break;
            }
        }

        /// <summary>
        /// Selecting the maximum is always valid, because Amount is set to the maximum itself.
        /// </summary>
        protected void MaxAvailableAmountSelected()
        {
            Amount = _maxAvailableAmount.PaymentValue;
            _paymentAmountSelection = PaymentAmountSelections.MaxAmount;
            UpdateSelection();
            RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            IsValid = true;
        }

        /// <summary>
        /// Clamps Amount into [min, max] before marking it valid. For example, with min 10 and max
        /// 50, 5 becomes 10 and 80 becomes 50.
        /// </summary>
        protected override sealed void OtherAmountSelected()
        {
            if (Amount < _minAvailableAmount.PaymentValue)
            {
                Amount = _minAvailableAmount.PaymentValue; //reset to min amount
            }

            if (Amount > _maxAvailableAmount.PaymentValue)
            {
                Amount = _maxAvailableAmount.PaymentValue; //reset to max amount
            }

            _paymentAmountSelection = PaymentAmountSelections.OtherAmount;
            UpdateSelection();
            RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            IsValid = true;
        }

        /// <summary>
        /// The limit is the floored maximum. With a max of 50.75, typing 50 or more resets to the
        /// minimum selection.
        /// </summary>
        protected override sealed void OtherAmountChanged()
        {
            var maxAmount = Math.Floor(_maxAvailableAmount.PaymentValue);

            // While the maximum is selected, Amount changes come from that selection, so they must
            // not trigger the reset or the base handling.
            if (_paymentAmountSelection == PaymentAmountSelections.MaxAmount)
            {
                return;
            }

            if (Amount >= maxAmount)
            {
                Amount = _minAvailableAmount.PaymentValue;
                PaymentAmountSelection = PaymentAmountSelections.MinimumAmount;
                UpdateSelection();
                RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            }

            base.OtherAmountChanged();
        }
    }
}
