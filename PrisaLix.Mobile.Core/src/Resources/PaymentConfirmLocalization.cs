namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class PaymentConfirmLocalization
    {
        public static string AutoPaymentBody => AppSession.AppResources.GetString(nameof(AutoPaymentBody));
        public static string LabelBarScheduleAutoPayment => AppSession.AppResources.GetString(nameof(LabelBarScheduleAutoPayment));
        public static string LabelBarSetUpPaymentPlan => AppSession.AppResources.GetString(nameof(LabelBarSetUpPaymentPlan));
    }
}
