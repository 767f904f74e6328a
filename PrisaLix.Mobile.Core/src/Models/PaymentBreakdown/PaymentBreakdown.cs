/*
 * Groups the amounts of one payment breakdown (amount due, part to principal and total) with the
 * schedule data that picks the amount title.
 */
using PrisaLix.Mobile.Core.ViewModels.DTO;
using PrisaLix.Mobile.Resources.Messages;

namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    public sealed partial class PaymentBreakdown : BaseNotifyPropertyChanged, IPaymentBreakdown
    {
        /// <summary>
        /// ?? binds before ?:, so a missing schedule and a schedule that cannot update the amount
        /// both give the amount-due title.
        /// </summary>
        private string AmountToPayTitle => PaymentScheduleDto?.CanUpdatePaymentAmount ?? false ?PaymentBreakdownConstants.AmountToPayTitle : PaymentBreakdownConstants.AmountDueTitle;
        public string PaymentBreakdownTitle => PaymentBreakdownConstants.PaymentBreakdownTitle;
        public string PaymentBreakdownDisclaimer => PaymentBreakdownConstants.PaymentBreakdownDisclaimer;

        /// <summary>
        /// The breakdown is shown when it has a part that goes to the principal.
        /// </summary>
        public bool IsVisible => _amountToPrincipal != null;
        public PaymentScheduleDto PaymentScheduleDto { get; set; }

        private IPaymentAmount _amountToPrincipal;
        private IPaymentAmount _amountToPayTotal;
        private IPaymentAmount _paymentAmount;

        /// <summary>
        /// Exposed as AmountDue but stored in the _paymentAmount field.
        /// </summary>
        public IPaymentAmount AmountDue { get => _paymentAmount; set => _paymentAmount = value; }
        public IPaymentAmount AmountToPrincipal { get => _amountToPrincipal; set => _amountToPrincipal = value; }
        public IPaymentAmount AmountToPayTotal { get => _amountToPayTotal; set => _amountToPayTotal = value; }

        /// <summary>
        /// The amount set as being paid, else the total of the breakdown.
        /// </summary>
        public decimal? AmountBeingPaid
        {
            // Once set, the stored value wins even if the total later changes. Setting null falls
            // back to the total's Amount, or to null if no total is attached.
            get => _amountBeingPaid ?? _amountToPayTotal?.Amount;
            set => _amountBeingPaid = value;
        }

        private decimal? _amountBeingPaid;
    }
}
