/*
 * Lets the user pick how much of a points payment to make, between a minimum and a maximum handed
 * in through Prepare. Prepare stores both bounds and starts from the minimum's selection. The
 * three selection handlers set Amount and raise change notices. Any other change of Amount runs
 * OtherAmountChanged, which can push the choice back to the minimum. ConfirmClickCommand closes
 * the screen and hands the amount and selection back to PayWithPointsViewModel, which checks them.
 * Prepare must run before the formatted properties are read, since they dereference both bounds.
 */
using System;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class PayWithPointsAmountViewModel : BasePaymentAmountViewModel<PayWithPointsAmountParameter>
    {
        /// <summary>
        /// Both bounds are set only in Prepare and are read without null checks.
        /// </summary>
        private IPaymentAmount _maxAvailableAmount;
        private IPaymentAmount _minAvailableAmount;
        private decimal _amount;

        /// <summary>
        /// The amount chosen; a change is handled as a change of the other amount.
        /// </summary>
        public decimal Amount
        {
            get => _amount;
            set
            {
                if (SetProperty(ref _amount, value))
                {
                    OtherAmountChanged();
                }
            }
        }

        /// <summary>
        /// Each of the three selection handlers sets this to true, and nothing in this class sets
        /// it to false.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// The points screen confirms any amount typed; the amount is checked once it is back.
        /// </summary>
        public override bool IsConfirmAmountButtonEnabled => Amount > 0;

        /// <summary>
        /// Closes the screen with the amount chosen.
        /// </summary>
        public IMvxAsyncCommand ConfirmClickCommand => new MvxAsyncCommand(async () =>
        {
            IsFailure = false;
            // The selection goes back with the amount so the caller knows which choice was made. A
            // new command object is built on each read of the property.
            await NavigationService.Close(this, new PaymentAmountReturnParameter(new PaymentAmount(Amount) { AmountToPaySelection = PaymentAmountSelection }));
        });

        /// <summary>
        /// A missing amount shows as zero. C2 uses the current culture, so 12.5 shows as $12.50
        /// under en-US.
        /// </summary>
        public override string MinAvailableAmount => $"{_minAvailableAmount.Amount.GetValueOrDefault():C2}";

        public override string MaxAvailableAmount => $"{_maxAvailableAmount.Amount.GetValueOrDefault():C2}";

        /// <summary>
        /// The point count comes from the max bound, which PayWithPointsViewModel fills from the
        /// offer.
        /// </summary>
        public string MaxAvailablePoints => _maxAvailableAmount.OptionalPointsValue.ToString();

        public string OtherPoints => $"{Amount}";

        public bool IsMaxAvailableAmountSelected => PaymentAmountSelection == AmountToPaySelection.MaxAvailableAmount;

        protected override sealed string TitleLocalizationResource => "SelectPointsAmountPageTitle";

        public override sealed void SendAnalytics()
        {
            // Logs the minimum amount; a null amount logs as an empty string.
            AnalyticsService.TrackEvent(GetType().Name, $"{_minAvailableAmount.Amount}");
        }

        public override sealed void Prepare(PayWithPointsAmountParameter parameter)
        {
            _minAvailableAmount = parameter.MinAvailable;
            _maxAvailableAmount = parameter.MaxAvailable;
            // The screen starts on the selection carried by the minimum bound, which
            // PayWithPointsViewModel sets to Minimum.
            PaymentAmountSelection = _minAvailableAmount.AmountToPaySelection;
        }

        protected override sealed void PaymentAmountSelectionChanged()
        {
            // Any selection other than these three leaves Amount and the flags unchanged.
            switch (PaymentAmountSelection)
            {
                case AmountToPaySelection.Minimum:
                    MinimumAmountSelected();
                    break;

                case AmountToPaySelection.OtherAmount:
                    OtherAmountSelected();
                    break;

                case AmountToPaySelection.MaxAvailableAmount:
                    MaxAvailableAmountSelected();
                    break;
            }
        }

        protected void MinimumAmountSelected()
        {
            // Amount is set while the old selection still holds. Unless that selection was
            // MaxAvailableAmount, the setter runs OtherAmountChanged with the minimum.
            Amount = _minAvailableAmount.Amount.GetValueOrDefault();
            PaymentAmountSelection = AmountToPaySelection.Minimum;
            UpdateSelection();
            // IsMaxAvailableAmountSelected is derived from the selection, so each handler raises
            // its change notice itself.
            RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            IsValid = true;
        }

        /// <summary>
        /// Raising the change lets bindings to the selection refresh after it was set directly.
        /// </summary>
        private void UpdateSelection() => RaisePropertyChanged(() => PaymentAmountSelection);

        /// <summary>
        /// Selecting the maximum is always valid, because Amount is set to the maximum itself. The
        /// selection is set first, so the change of Amount is not taken as a typed amount.
        /// </summary>
        protected void MaxAvailableAmountSelected()
        {
            PaymentAmountSelection = AmountToPaySelection.MaxAvailableAmount;
            Amount = _maxAvailableAmount.Amount.GetValueOrDefault();
            UpdateSelection();
            RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            IsValid = true;
        }

        protected override sealed void OtherAmountSelected()
        {
            // Clamps a typed amount into the bounds. With a minimum of 10 and a maximum of 57.80,
            // 5 becomes 10 and 60 becomes 57.80. Each reset goes through the Amount setter and so
            // through OtherAmountChanged.
            if (Amount < _minAvailableAmount.Amount.GetValueOrDefault())
            {
                Amount = _minAvailableAmount.Amount.GetValueOrDefault(); //reset to min amount
            }

            if (Amount > _maxAvailableAmount.Amount.GetValueOrDefault())
            {
                Amount = _maxAvailableAmount.Amount.GetValueOrDefault(); //reset to max amount
            }

            PaymentAmountSelection = AmountToPaySelection.OtherAmount;
            UpdateSelection();
            RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            IsValid = true;
        }

        protected override sealed void OtherAmountChanged()
        {
            // The maximum is cut to whole units, so a maximum of 57.80 gives a limit of 57.
            var maxAmount = Math.Floor(_maxAvailableAmount.Amount.GetValueOrDefault());

            // While the maximum is selected, a change of Amount is neither reset nor passed to the
            // base handler.
            if (PaymentAmountSelection == AmountToPaySelection.MaxAvailableAmount)
            {
                return;
            }

            // An amount at or above that limit is replaced by the minimum, and the selection moves
            // to Minimum. Setting Amount here runs this method again with the minimum.
            if (Amount >= maxAmount)
            {
                Amount = _minAvailableAmount.Amount.GetValueOrDefault();
                PaymentAmountSelection = AmountToPaySelection.Minimum;
                UpdateSelection();
                RaisePropertyChanged(() => IsMaxAvailableAmountSelected);
            }

            base.OtherAmountChanged();
        }
    }
}
