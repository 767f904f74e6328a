namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Status of a refund claimed through the funding portal.
    /// </summary>
    public enum AciRefundStatus
    {
        Pending,
        InProgress,
        Issued
    }
}
