/*
 * Exposes the payment schedule screen's texts, each read from the resource store on every access.
 * The literal keys are prefixed with "AutopaySchedule_" and need not match the property names:
 * TitleText reads AutopaySchedule_Title, and PaymentStatusLabel reads
 * AutopaySchedule_PaymentStatus.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the payment schedule screen.
    /// </summary>
    public static class AutopayScheduleLists
    {
        public static string TitleText => AppSession.AppResources.GetString("AutopaySchedule_Title");
        public static string AheadOfTime => AppSession.AppResources.GetString("AutopaySchedule_AheadOfTime");
        public static string FuturePayment => AppSession.AppResources.GetString("AutopaySchedule_FuturePayment");
        public static string DataNotAvailable => AppSession.AppResources.GetString("AutopaySchedule_DataNotAvailable");
        public static string PaymentStatusLabel => AppSession.AppResources.GetString("AutopaySchedule_PaymentStatus");
    }
}
