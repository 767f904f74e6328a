/*
 * Sources for payment details, numbered in declaration order from MakePayment at 0 to
 * WeeklyPaymentConfirmationSource at 17, so inserting a member renumbers the later ones.
 * PayWithPoints (6) and PayWithPointsSource (12) are distinct members.
 */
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
        ReviewPayWithPoints,
        AccountPaymentStatusSource,
        AutoPayConfirmationSource,
        AutoPayOptionsSource,
        ExtensionOfferSource,
        PayWithPointsSource,
        PaymentConfirmationSource,
        PaymentOptionsSource,
        PaymentSolutionDetailSource,
        PaymentSolutionSource,
        WeeklyPaymentConfirmationSource
    }
}
