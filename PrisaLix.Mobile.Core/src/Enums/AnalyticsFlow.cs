/*
 * Flows an analytics event can belong to; values are implicit, so Login is 0 and Manage is 10.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum AnalyticsFlow
    {
        Login,
        AutoPay,
        MakePayment,
        PreferenceCenter,
        ManageMyAccount,
        CustomerRefund,
        PayWithPoints,
        AddPaymentMethod,
        InsurancePayment,
        PaymentOptions,
        Manage
    }
}
