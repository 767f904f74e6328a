namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Which notifications a hide request removes.
    /// </summary>
    public enum HideNotificationType
    {
        All
    }
}
