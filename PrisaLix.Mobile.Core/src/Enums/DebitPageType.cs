/*
 * Which debit page is shown: the list of payment methods or payment submission.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum DebitPageType
    {
        ShowPaymentMethods,
        SubmitPayment
    }
}
