namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message the profile screens show.
    /// </summary>
    public enum ProfileMessagingCondition
    {
    }
}
