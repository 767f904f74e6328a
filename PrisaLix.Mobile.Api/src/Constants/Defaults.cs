namespace PrisaLix.Mobile.Api.Constants
{
    /// <summary>
    /// Texts shown when a value is missing.
    /// </summary>
    public static class Defaults
    {
        public const string MATURITY_DATE = "N/A";
    }
}
