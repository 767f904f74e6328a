/*
 * Keeps fixed English texts as compile-time constants, not read from resources.
 */
namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Fixed texts of the confirmation and sign-in verification screens.
    /// </summary>
    public static class StringConstants
    {
        /// <summary>
        /// Const values are inlined where they are used, so changing one means rebuilding every
        /// assembly that reads it.
        /// </summary>
        public const string CloseButtonText = "Close";
        public const string ConfirmationConfirmation = "Confirmation";
        public const string ConfirmationTextVerificationHasBeenRemoved = "Text message verification has been removed.";
        public const string MfaLblUseSms = "Use text message instead";
        public const string AutoLinkConfirmationIdentity = "We confirmed your identity.";
        public const string AutoLinkFoundCreditAccount = "We found another account that belongs to you.";
    }
}
