namespace PrisaLix.Mobile.Core.Enums.Api
{
    /// <summary>
    /// The payment flow a session is tracked under.
    /// </summary>
    public enum SessionTrackingType
    {
        TryNowPayment,
        MakePayment,
        CreateFuturePayment
    }
}
