/*
 * Returned from a payment detail screen to report whether the entry was deleted.
 */
namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class PaymentHistoryDetailReturnParameter
    {
        public PaymentHistoryDetailReturnParameter(bool entryDeleted) => EntryDeleted = entryDeleted;

        public bool EntryDeleted { get; private set; }
    }
}
