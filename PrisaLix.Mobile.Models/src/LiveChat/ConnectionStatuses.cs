namespace PrisaLix.Mobile.Models.LiveChat
{
    /// <summary>
    /// Whether the live-chat connection is up.
    /// </summary>
    public enum ConnectionStatuses
    {
        Connected,
        Disconnected
    }
}
