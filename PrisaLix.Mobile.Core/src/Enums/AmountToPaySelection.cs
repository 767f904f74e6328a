/*
 * Amount choices; MaxAvailableAmount is 0, so an unset value reads as it.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum AmountToPaySelection
    {
        MaxAvailableAmount,
        NextDueAmount,
        PastDueAmount,
        TotalDueAmount,
        OtherAmount,
        PrincipalOnlyAmount,
        PrincipalAdditionalAmount,
        Minimum,
    }
}
