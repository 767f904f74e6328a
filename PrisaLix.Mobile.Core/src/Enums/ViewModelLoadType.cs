namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// Which load of a screen failed.
    /// </summary>
    public enum ViewModelLoadType
    {
        Initial
    }
}
