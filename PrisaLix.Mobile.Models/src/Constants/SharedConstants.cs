namespace PrisaLix.Mobile.Models.Constants
{
    /// <summary>
    /// Sizes shared by the app's screens.
    /// </summary>
    public static class SharedConstants
    {
        public static class Default
        {
            /// <summary>
            /// The height of a notification bar, in points.
            /// </summary>
            public const float NotificationHeight = 56;
        }
    }
}
