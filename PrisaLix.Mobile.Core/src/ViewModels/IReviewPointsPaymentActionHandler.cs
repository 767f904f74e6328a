namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Where the pay-with-points flow stands: reviewing the payment, or confirmed.
    /// </summary>
    public interface IReviewPointsPaymentActionHandler
    {
        bool IsReviewingPayment { get; }

        bool IsPaymentConfirmed { get; }
    }
}
