using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    public abstract class BasePaymentAmountViewModel : BaseViewModel
    {
        private IPaymentAmount _otherAmount;
        /// <summary>
        /// Setter is visible to subclasses but the getter is private to this class.
        /// </summary>
        protected IPaymentAmount PaymentAmount
        {
            get => _paymentAmount;
            set => SetProperty(ref _paymentAmount, value);
        }
        private IPaymentAmount _paymentAmount;
        AmountToPaySelection _paymentAmountSelection;

        public IPaymentAmount OtherAmount
        {
            get => _otherAmount;
            set => SetProperty(ref _otherAmount, value);
        }

        public AmountToPaySelection PaymentAmountSelection
        {
            get => _paymentAmountSelection;
            set => SetProperty(ref _paymentAmountSelection, value);
        }

        /// <summary>
        /// True until the screen closes with a chosen amount.
        /// </summary>
        protected bool IsFailure { get; set; } = true;

        /// <summary>
        /// Asked when the screen closes; true lets the waiting caller go on.
        /// </summary>
        protected virtual Task<bool> TryExitEarlyAsync() => Task.FromResult(true);

        public bool IsOtherAmountSelected => PaymentAmountSelection == AmountToPaySelection.OtherAmount;

        /// <summary>
        /// More than one amount is offered; it picks the select-amount label.
        /// </summary>
        public bool UserHasMultiplePayments { get; protected set; }

        /// <summary>
        /// The least and the most that may be paid, as shown beside the other-amount option.
        /// </summary>
        public virtual string MinAvailableAmount => null;

        public virtual string MaxAvailableAmount => null;

        public string PaymentAmountConfirmLabelText => PageResources.Alert_Button_Confirm;
        /// <summary>
        /// Throws if OtherAmount is null. Casting to int drops the fraction, so 0.50 counts as zero
        /// and keeps the button disabled.
        /// </summary>
        public virtual bool IsConfirmAmountButtonEnabled => _otherAmount.IsValid && (int)_otherAmount.Amount > 0;

        /// <summary>
        /// Only the custom-amount choice triggers extra work; other selections do nothing here.
        /// </summary>
        protected virtual void PaymentAmountSelectionChanged()
        {
            if (PaymentAmountSelection == AmountToPaySelection.OtherAmount)
            {
                PaymentAmountSelectionChangedForOtherAmount();
            }
        }

        void PaymentAmountSelectionChangedForOtherAmount()
        {
            OtherAmountSelected();
        }

        protected virtual void OtherAmountSelected()
        {
            
        }

        /// <summary>
        /// Subclasses that override this must still raise the change so the confirm button
        /// re-evaluates.
        /// </summary>
        protected virtual void OtherAmountChanged()
        {
            RaisePropertyChanged(nameof(IsConfirmAmountButtonEnabled));
        }
    }

    public abstract class BasePaymentAmountViewModel<TPaymentAmountParameter> :
        BasePaymentAmountViewModel,
        IMvxViewModel<TPaymentAmountParameter, PaymentAmountReturnParameter>
    where TPaymentAmountParameter : Parameters.Base.Payment.IPaymentAmountParameter
    {
        /// <summary>
        /// Completed when the screen closes so whoever is awaiting it can continue; TrySetResult
        /// keeps a second completion harmless.
        /// </summary>
        private TaskCompletionSource<object> _closeCompletionSource;
        public TaskCompletionSource<object> CloseCompletionSource
        {
            get => _closeCompletionSource;
            set => _closeCompletionSource = value;
        }

        #region Lifecycle

        public virtual void Prepare(TPaymentAmountParameter parameter)
        {
        }


        /// <summary>
        /// async void: exceptions here are not observed by the caller.
        /// </summary>
        public sealed override async void ViewDestroy(bool viewFinishing = true)
        {
            // A view torn down without finishing, such as on rotation, is not treated as leaving.
            if (!viewFinishing) return;
            if (IsFailure) // only show alert if navigating AWAY from the view, don't prompt after success result
            {
                // Only the first completion also runs base teardown; later calls leave the base
                // untouched.
                if (_closeCompletionSource.TrySetResult(null))
                {
                    base.ViewDestroy(viewFinishing);
                }
            }

            // Runs even after the failure branch, so the exit prompt can still be shown;
            // completion happens only once.
            bool result = await TryExitEarlyAsync();
            // A screen closed with its result no longer holds the completion.
            if (result)
            {

                _closeCompletionSource?.TrySetResult(null);
            }
        }

        #endregion Lifecycle
    }
}
