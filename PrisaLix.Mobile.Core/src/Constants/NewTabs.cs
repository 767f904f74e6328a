namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// The tab sections analytics pages belong to.
    /// </summary>
    public static class NewTabs
    {
        public const string MakePayment = "make a payment";
        public const string InsurancePayment = "insurance payment";
    }
}
