namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// Limits of the payment system.
    /// </summary>
    public static class PaymentSystemConstants
    {
        public static class WalletConstants
        {
            /// <summary>
            /// How many payment methods an account may keep.
            /// </summary>
            public const int MaxNumberOfPayments = 2;
        }
    }
}
