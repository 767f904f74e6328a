/*
 * Exposes a set of named texts from the app's string resource store. Nothing is held between
 * reads: each getter calls GetString with its own name as the key, so every access repeats the
 * lookup, and a rename changes the key.
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the view models, read from the app's string resources.
    /// </summary>
    public static class CachedResources
    {
        public static string AccountInformationCancelButton => AppSession.AppResources.GetString(nameof(AccountInformationCancelButton));
        public static string AccountInformationVerifyButton => AppSession.AppResources.GetString(nameof(AccountInformationVerifyButton));
        /// <summary>
        /// The additional-amount and other-amount errors come as above/below pairs, four separate
        /// keys in all, and each bound needs its own entry in the store.
        /// </summary>
        public static string AmountToPayAdditionalAmountAboveMaximumAmountError => AppSession.AppResources.GetString(nameof(AmountToPayAdditionalAmountAboveMaximumAmountError));
        public static string AmountToPayAdditionalAmountBelowMinimumAmountError => AppSession.AppResources.GetString(nameof(AmountToPayAdditionalAmountBelowMinimumAmountError));
        /// <summary>
        /// The checking and savings mask values are plain texts taken from the store; no masking is
        /// done here.
        /// </summary>
        public static string AmountToPayCheckingMaskValue => AppSession.AppResources.GetString(nameof(AmountToPayCheckingMaskValue));
        public static string AmountToPayDebitAccountErrorMinLengthNeeded => AppSession.AppResources.GetString(nameof(AmountToPayDebitAccountErrorMinLengthNeeded));
        public static string AmountToPayDebitAccountRoutingRequired => AppSession.AppResources.GetString(nameof(AmountToPayDebitAccountRoutingRequired));
        public static string AmountToPayOtherAmountAboveMaximumAmountError => AppSession.AppResources.GetString(nameof(AmountToPayOtherAmountAboveMaximumAmountError));
        public static string AmountToPayOtherAmountBelowMinimumAmountError => AppSession.AppResources.GetString(nameof(AmountToPayOtherAmountBelowMinimumAmountError));
        public static string AmountToPaySavingsMaskValue => AppSession.AppResources.GetString(nameof(AmountToPaySavingsMaskValue));
        /// <summary>
        /// The default nickname for an unsaved account is a stored text like any other, not built
        /// from account data here.
        /// </summary>
        public static string AmountToPayUnsavedAccountNicknameDefault => AppSession.AppResources.GetString(nameof(AmountToPayUnsavedAccountNicknameDefault));
        public static string ConsentGiven => AppSession.AppResources.GetString(nameof(ConsentGiven));
        public static string ConsentRequested => AppSession.AppResources.GetString(nameof(ConsentRequested));
        /// <summary>
        /// Adding and editing a payment method read separate keys, so each wording can change on
        /// its own.
        /// </summary>
        public static string PaymentMethodsAddPaymentMethod => AppSession.AppResources.GetString(nameof(PaymentMethodsAddPaymentMethod));
        public static string PaymentMethodsEditPaymentMethod => AppSession.AppResources.GetString(nameof(PaymentMethodsEditPaymentMethod));
    }
}
