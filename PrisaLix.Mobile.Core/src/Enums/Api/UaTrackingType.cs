namespace PrisaLix.Mobile.Core.Enums.Api
{
    /// <summary>
    /// The payment screen a user action is tracked under.
    /// </summary>
    public enum UaTrackingType
    {
        CreateTryNowPayment,
        MakePayment,
        CreateFuturePayment,
        TryNowReviewPayment,
        MakePaymentReview,
        CreateFuturePaymentReview
    }
}
