namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The inactivity timer that signs the user out after a quiet spell.
    /// </summary>
    public interface IAppInactivityService
    {
        /// <summary>
        /// Seconds since the user last touched the screen.
        /// </summary>
        double IdleSeconds { get; }

        void ExtendSession();
    }
}
