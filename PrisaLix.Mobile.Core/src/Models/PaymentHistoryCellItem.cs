/*
 * One row of a payment history list: a payment's id, date and amount, plus display strings derived
 * from them on every read. A row can be filled from a PaymentHistory response record or from
 * explicit values; only the explicit form sets the pending flag.
 */
using System.Runtime.CompilerServices;
using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Models
{
	public sealed class PaymentHistoryCellItem : IPaymentHistoryCellItem
	{
        private long _paymentId;
        private DateTimeOffset _paymentDate;
        private decimal _amount;

        private string _accessibilityId;

        private bool _isPaymentPending;

        public long PaymentId
        {
            get => _paymentId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _paymentId = value;
        }

        public DateTimeOffset PaymentDate
        {
            get => _paymentDate;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _paymentDate = value;
            }
        }

        public decimal Amount
        {
            get => _amount;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _amount = value;
            }
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In a custom format, "/" becomes the current culture's date separator, so the
                // title follows the device culture.
                return _paymentDate.ToString("MM/dd/yyyy");
            }
        }

        public string PaymentDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Produces "PaymentId: " followed by the number, for example "PaymentId: 1234";
                // nameof keeps the label matched to the property name.
                return $@"{nameof(PaymentId)}: {_paymentId}";
            }
        }

        public string FormattedAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A dollar sign placed in front of the FormatCurrency text.
                return $"${_amount.FormatCurrency()}";
            }
        }

        public string AccessibilityId
        {
            get => _accessibilityId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _accessibilityId = value;
        }

        /// <summary>
        /// Neither constructor sets this; the record-based constructor copies fields out of the
        /// record without keeping it.
        /// </summary>
        public PaymentHistory PaymentHistory { get; set; }

        public bool IsPaymentPending
        {
            get => _isPaymentPending;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isPaymentPending = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentHistoryCellItem(PaymentHistory paymentHistory)
        {
            // A null record leaves id 0, amount 0 and DateTimeOffset.MinValue, so the title then
            // formats that minimum date.
            if (paymentHistory == null)
            {
                return;
            }

            PaymentDate = paymentHistory.PaymentDate;
            Amount = paymentHistory.PaymentAmount;
            PaymentId = paymentHistory.PaymentId;
        }

        /// <summary>
        /// The only constructor that sets IsPaymentPending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentHistoryCellItem(long paymentId, DateTimeOffset date, decimal amount,
            bool isPaymentPending)
        {
            PaymentId = paymentId;
            PaymentDate = date;
            Amount = amount;
            IsPaymentPending = isPaymentPending;
        }
    }
}
