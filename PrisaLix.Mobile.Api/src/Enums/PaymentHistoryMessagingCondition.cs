namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message the payment history shows.
    /// </summary>
    public enum PaymentHistoryMessagingCondition
    {
    }
}
