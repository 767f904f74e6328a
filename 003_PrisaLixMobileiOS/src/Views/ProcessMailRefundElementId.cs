namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the mail refund screen's address rows.
    /// </summary>
    public static class ProcessMailRefundElementId
    {
        public const string MailingAddressName = "ProcessMailRefund_MailingAddressName";
        public const string MailingAddressStreet1 = "ProcessMailRefund_MailingAddressStreet1";
        public const string MailingAddressStreet2 = "ProcessMailRefund_MailingAddressStreet2";
        public const string MailingAddressCityState = "ProcessMailRefund_MailingAddressCityState";
    }
}
