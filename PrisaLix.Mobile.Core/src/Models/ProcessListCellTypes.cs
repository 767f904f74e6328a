namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// How a process-list row is drawn.
    /// </summary>
    public enum ProcessListCellTypes
    {
        BULLET,
        SUB_BULLET
    }
}
