namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the bank or debit refund screen's two values.
    /// </summary>
    public static class ProcessABankOrDebitRefund
    {
        public const string TopHeader = "ProcessBankOrDebitRefund_TopHeader";
        public const string ButtomValue = "ProcessBankOrDebitRefund_BottomValue";
    }
}
