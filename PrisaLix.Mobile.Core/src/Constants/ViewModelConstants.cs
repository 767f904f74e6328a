/*
 * Holds fixed lowercase strings. Two of them extend ManageWallets with a colon and an action, and
 * the last four are outcome words.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Section, page and action names the screens report to analytics.
    /// </summary>
    public static class ViewModelConstants
    {
        public const string Manage = "manage";
        public const string ManageWallets = "manage wallets";
        /// <summary>
        /// The colon separates the section from the action, as in "manage wallets" plus "delete
        /// wallet".
        /// </summary>
        public const string ManageWalletsDeletionFormat = "manage wallets:delete wallet";
        public const string ManageWalletsPrimaryWalletSwitch = "manage wallets:primary wallet switch";
        public const string Attempt = "attempt";
        public const string Submit = "submit";
        public const string Success = "success";
        public const string Failed = "failed";
    }
}
