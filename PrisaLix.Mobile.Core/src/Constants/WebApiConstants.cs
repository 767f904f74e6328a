namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Formats the web API expects.
    /// </summary>
    public static class WebApiConstants
    {
        public const string DateFormat = "yyyy-MM-dd";
    }
}
