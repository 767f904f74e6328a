namespace PrisaLix.Mobile.Core.Models
{
    public static class StaticConfiguration
    {
        /// <summary>
        /// Whether a notification was set for the success range ("200-299").
        /// </summary>
        public static bool SuccessResponsesErrorHandled { get; set; }
    }
}
