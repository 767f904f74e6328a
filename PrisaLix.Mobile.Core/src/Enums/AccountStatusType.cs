namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// How a profile's refund is paid out; a full refund closes the online account.
    /// </summary>
    public enum AccountStatusType
    {
        None,
        Installment,
        FullCashRefund,
        FullChequeRefund
    }
}
