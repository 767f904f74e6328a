namespace PrisaLix.Mobile.Core.Utils
{
    /// <summary>
    /// A screen that may need a signed-in user (ShouldStartInactivityTimer), and so time out.
    /// </summary>
    public interface ILoginRequired
    {
        /// <summary>
        /// Whether the inactivity timer may time this screen out.
        /// </summary>
        bool ShouldStartInactivityTimer();

        /// <summary>
        /// Whether the screen is busy with background work that a timeout must not interrupt.
        /// </summary>
        bool IsHandlingBackground();
    }
}
