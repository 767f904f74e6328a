namespace PrisaLix.Mobile.iOS.Utilities.DownloadableTextResources
{
    /// <summary>
    /// Fixed texts of the payment-method screens.
    /// </summary>
    public static class LanguageConstants
    {
        /// <summary>
        /// A non-breaking space, used as a spacer label.
        /// </summary>
        public const string DingbatSpace = "\u00A0";

        public static class PaymentMethods
        {
            public const string MyBankAccount = "My Bank Accounts";
        }
    }

    public static class PaymentMethodConstants
    {
        public static class ResourceKeys
        {
            public const string StaticAddNew = "Add New";
        }
    }
}
