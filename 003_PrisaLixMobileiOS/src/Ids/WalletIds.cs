/*
 * Accessibility identifier strings for the full-width wallet view's container, card label and
 * nickname label, each equal to its constant's name.
 */
namespace PrisaLix.Mobile.iOS.Ids
{
    /// <summary>
    /// Accessibility identifiers of the wallet views.
    /// </summary>
    public static class WalletIds
    {
        public const string WalletFullWidthViewCardLabel = "WalletFullWidthViewCardLabel";
        public const string WalletFullWidthViewContainter = "WalletFullWidthViewContainter";
        public const string WalletFullWidthViewNicknameLabel = "WalletFullWidthViewNicknameLabel";
    }
}
