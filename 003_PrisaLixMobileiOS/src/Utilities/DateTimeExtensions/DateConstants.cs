namespace PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions
{
    /// <summary>
    /// Date formats of the history and statement rows.
    /// </summary>
    public static class DateConstants
    {
        public const string DateOnlyFormat = "MM/dd/yyyy";
        public const string CompactDateFormat = "MMM yyyy";
    }
}
