namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The US time-zone names the notification disclaimers name.
    /// </summary>
    public static class ApplicationEnumTextConstants
    {
        public const string Pacific = "Pacific";
        public const string Eastern = "Eastern";
        public const string Central = "Central";
        public const string Mountain = "Mountain";
    }
}
