namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// A row of the payment or transaction history list.
    /// </summary>
    public interface IPaymentHistoryCellItem
    {
        string Title { get; }

        string FormattedAmount { get; }
    }
}
