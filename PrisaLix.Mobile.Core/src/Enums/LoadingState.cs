namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Where a screen's data load stands.
    /// </summary>
    public enum LoadingState
    {
        Loading,
        DataLoaded,
        Error
    }
}
