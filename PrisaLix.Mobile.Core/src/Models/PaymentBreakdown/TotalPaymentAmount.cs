using System;
using System.Linq;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    /// <summary>
    /// Sum of other amounts that re-raises their change events; dispose it to unhook from them.
    /// </summary>
    public sealed class TotalPaymentAmount : PaymentAmount, IDisposable
    {
        private IPaymentAmount[] _paymentAmounts;
        /// <summary>
        /// Passing null as the amounts array throws, because the setter iterates over it.
        /// </summary>
        public TotalPaymentAmount(string title = null, params IPaymentAmount[] paymentAmounts)
        {
            PaymentAmounts = paymentAmounts;
            Title = title;
        }

        /// <summary>
        /// Replacing the array does not unhook handlers from the previous amounts.
        /// </summary>
        public IPaymentAmount[] PaymentAmounts {
            get => _paymentAmounts;
            set
            {
                _paymentAmounts = value;
                foreach(var paymentAmount in _paymentAmounts)
                {
                    paymentAmount.AmountDidChange += AmountOnAmountDidChange;
                }
            }
        }
        /// <summary>
        /// Null parts count as zero, so amounts of 10, null and 5 total 15.
        /// </summary>
        public sealed override decimal? Amount => _paymentAmounts?.Sum(x => x.Amount ?? 0) ?? 0;

        /// <summary>
        /// Unhooks from the current amounts so they no longer hold a reference to this total.
        /// </summary>
        public void Dispose()
        {
            foreach(var paymentAmount in _paymentAmounts)
            {
                paymentAmount.AmountDidChange -= AmountOnAmountDidChange;
            }
        }

        /// <summary>
        /// These events must be passed between the outer amounts and the total amount since Total amounts have controlled
        /// set functionality and the amount calculation of the total amount is property dependent which is dynamic.
        /// If the values were passed through a Property of the payment amount, it would be static
        /// and thus would require updating the reference each time the amount was requested in the model
        /// With this functionality, the amount of the total can be passed dynamically and still enable observation properties
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void AmountOnAmountDidChange(object sender, EventArgs e)
        {
            OnAmountDidChange();
        }
    }
}
