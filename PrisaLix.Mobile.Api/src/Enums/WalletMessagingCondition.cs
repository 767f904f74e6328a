namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message the payment methods screens show.
    /// </summary>
    public enum WalletMessagingCondition
    {
    }
}
