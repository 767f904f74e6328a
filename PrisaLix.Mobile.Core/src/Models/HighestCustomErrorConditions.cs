namespace PrisaLix.Mobile.Core.Models
{
    public static class HighestCustomErrorConditions
    {
        /// <summary>
        /// The highest status code that has its own notification.
        /// </summary>
        public static int CustomCaseNumber { get; set; }
    }
}
