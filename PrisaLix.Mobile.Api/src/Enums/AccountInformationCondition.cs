namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A condition of the account that the dashboard tells of.
    /// </summary>
    public enum AccountInformationCondition
    {
        PastDue,
        ChargeOff
    }
}
