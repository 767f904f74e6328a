namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message the refund screens show.
    /// </summary>
    public enum ProcessRefundMessagingCondition
    {
    }
}
