namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Names of the objects the mediators cache in the data store.
    /// </summary>
    public enum ObjectKey
    {
        PaymentLimits,
        AccountIndicators,
        PaymentHistory,
        TransactionHistory,
        RecurringPayment,
        ProductType
    }
}
