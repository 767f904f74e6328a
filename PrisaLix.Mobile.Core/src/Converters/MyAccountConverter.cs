namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// The text source the app's converters share, and the names of shared converters.
    /// </summary>
    public static class MyAccountConverter
    {
        public const string LocalizedTextSourceName = "PrisaLix.Mobile.Core.Converters";

        /// <summary>
        /// Registered names of the converters the fluent binding extensions use.
        /// </summary>
        public const string StringTitleCase = "StringTitleCase";
        public const string StringNonBreakingSpace = "StringNonBreakingSpace";
    }
}
