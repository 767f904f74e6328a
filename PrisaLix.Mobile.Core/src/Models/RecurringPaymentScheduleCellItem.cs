/*
 * One row of a recurring payment schedule: a nullable amount and date, with display strings and
 * automation ids built from them.
 */
using System;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class RecurringPaymentScheduleCellItem
    {
        public RecurringPaymentScheduleCellItem(decimal? amount, DateTimeOffset? paymentScheduleDate)
        {
            _amount = amount;
            _paymentScheduleDate = paymentScheduleDate;
        }
        private decimal? _amount;
        private DateTimeOffset? _paymentScheduleDate;
        public decimal? PaymentScheduleAmount { get => _amount; set => _amount = value; }
        public DateTimeOffset? PaymentScheduleDate { get => _paymentScheduleDate; set => _paymentScheduleDate = value; }
        /// <summary>
        /// Unset values give empty text; "C2" uses the current culture's currency format.
        /// </summary>
        public string FormattedAmount => _amount?.ToString("C2") ?? string.Empty;
        public string FormattedDate => _paymentScheduleDate?.ToLongDateString() ?? string.Empty;
        /// <summary>
        /// Null values interpolate as empty, so an unset amount gives just "ScheduleAmount".
        /// </summary>
        public string AmountAutomationIdentifier => $"ScheduleAmount{_amount}";
        public string DateAutomationIdentifier => $"ScheduleDate{_paymentScheduleDate}";
    }
}
