namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// What the user did on a page that analytics records.
    /// </summary>
    public enum AnalyticsAction
    {
        Continue
    }
}
