namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The texts of the debit notice and which of them show.
    /// </summary>
    public sealed class WesternUnionNoticeCompletion
    {
        public string Header { get; set; }

        public string HeaderMessage { get; set; }

        public bool ShowPayment { get; set; }

        public string PaymentMessage { get; set; }

        public string ContinueMessage { get; set; }
    }
}
