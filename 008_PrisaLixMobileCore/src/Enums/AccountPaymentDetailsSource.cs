namespace PrisaLix.Mobile.Core.Enums
{
    public enum AccountPaymentDetailsSource
    {
        MakePayment,
        AutoPay,
        ReviewPayment,
        PaymentConfirmation,
        PayWithPointsConfirmation,
        RecurringConfirmation,
        PayWithPoints,
        ReviewPayWithPoints
    }
}
