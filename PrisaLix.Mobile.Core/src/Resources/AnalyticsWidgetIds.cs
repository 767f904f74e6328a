namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Names of the values a page sends with its analytics.
    /// </summary>
    public static class AnalyticsWidgetIds
    {
        public static class Values
        {
            public const string PaymentType = "payment.type";
            public const string PaymentAmount = "payment.amount";
        }
    }
}
