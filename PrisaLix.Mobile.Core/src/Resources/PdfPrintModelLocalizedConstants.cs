namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Resource keys of the printed PDFs (read with Localize()).
    /// </summary>
    public static class PdfPrintModelLocalizedConstants
    {
        public const string PaymentHistoryTitle = "PdfPrintModel_PaymentHistoryTitle";
    }
}
