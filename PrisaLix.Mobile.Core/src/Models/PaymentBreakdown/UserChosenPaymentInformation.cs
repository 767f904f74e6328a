namespace PrisaLix.Mobile.Core.Models.PaymentBreakdown
{
    /// <summary>
    /// A breakdown of one amount the customer chose: it is both the amount due and the total.
    /// </summary>
    public sealed class UserChosenPaymentInformation : IPaymentBreakdown
    {
        public UserChosenPaymentInformation(IPaymentAmount paymentAmount)
        {
            AmountDue = paymentAmount;
            AmountToPayTotal = paymentAmount;
        }

        public IPaymentAmount AmountDue { get; }

        public IPaymentAmount AmountToPrincipal => null;

        public IPaymentAmount AmountToPayTotal { get; }

        public decimal? AmountBeingPaid { get; set; }

        public decimal AmountToPay => AmountToPayTotal?.Amount ?? 0;

        public decimal LatePaymentAmount => 0;
    }
}
