namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Names of the diagnostics events.
    /// </summary>
    public static class GenericMessages
    {
        public const string FCMInitialization = "FCMInitialization";
    }
}
