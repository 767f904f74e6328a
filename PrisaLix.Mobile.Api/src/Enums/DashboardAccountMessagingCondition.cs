namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message the dashboard shows for an account.
    /// </summary>
    public enum DashboardAccountMessagingCondition
    {
    }
}
