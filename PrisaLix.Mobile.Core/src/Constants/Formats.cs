namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Date formats the screens show.
    /// </summary>
    public static class Formats
    {
        public const string ShortMonthDayYearFormat = "MMM d, yyyy";
    }
}
