namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class PaymentLocalization
    {
        public static string AutomatedPaymentBody => AppSession.AppResources.GetString(nameof(AutomatedPaymentBody));
        public static string PaymentDateFormat => AppSession.AppResources.GetString(nameof(PaymentDateFormat));
    }
}
