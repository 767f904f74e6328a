namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// The partner a purchase-quote token is asked for.
    /// </summary>
    public enum PartnerCodeEnum
    {
        Nissan
    }
}
