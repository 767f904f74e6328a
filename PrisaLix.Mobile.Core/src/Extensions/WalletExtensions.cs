using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class WalletExtensions
    {
        extension(Wallet wallet)
        {
            /// <summary>
            /// The wallet as a payment method row.
            /// </summary>
            public Wallet WalletItem => wallet;
        }

        /// <summary>
        /// The wallet with the handler of its row actions.
        /// </summary>
        public static Wallet WithAction(this Wallet wallet, IEditWalletActionHandler handler)
        {
            wallet.WalletEditActionHandler = handler;
            return wallet;
        }

        /// <summary>
        /// "Everyday checking ****6789" (the bank's name first when asked for).
        /// </summary>
        public static string ToAccountString(this Wallet wallet, bool includeBankName)
        {
            var name = includeBankName && !string.IsNullOrEmpty(wallet.BankName) ? $"{wallet.BankName} {wallet.AccountName}" : wallet.AccountName;
            return $"{name} {wallet.DebitAccount.MaskAccountNumber()}".Trim();
        }
    }
}
