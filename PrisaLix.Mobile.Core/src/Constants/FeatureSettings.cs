using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Feature switches read by the screens.
    /// </summary>
    public static class FeatureSettings
    {
        /// <summary>
        /// Bank accounts may be added as payment methods.
        /// </summary>
        public static Task<bool> LexisNexisBankFlowEnabled => Task.FromResult(true);

        /// <summary>
        /// NextGen accounts check their new-cash allocation before a bank account is added.
        /// </summary>
        public static Task<bool> BankPaymentForNGConfigsEnabled => Task.FromResult(false);
    }
}
