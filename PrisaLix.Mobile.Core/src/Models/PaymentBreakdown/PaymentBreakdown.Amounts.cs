using System;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    public sealed partial class PaymentBreakdown
    {
        private decimal _priorityAmount;

        public PaymentBreakdown()
        {
        }

        /// <summary>
        /// The amount due and the priority (late) amount, with the amount the customer entered as
        /// the total; what goes beyond both is the amount to principal.
        /// </summary>
        public PaymentBreakdown(decimal amountDue, decimal priorityAmount, decimal? enteredAmount)
        {
            _priorityAmount = priorityAmount;
            _paymentAmount = new PaymentAmount(amountDue);
            _amountToPrincipal = new PaymentAmount(Math.Max(0, (enteredAmount ?? 0) - amountDue - priorityAmount));
            _amountToPayTotal = new PaymentAmount(enteredAmount);
        }

        public decimal AmountToPay => _amountToPayTotal?.Amount ?? 0;

        public decimal LatePaymentAmount => Math.Max(0, _priorityAmount - AmountToPay);
    }
}
