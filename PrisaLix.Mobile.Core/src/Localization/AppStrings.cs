namespace PrisaLix.Mobile.Core.Localization
{
    /// <summary>
    /// Keys of the app's string resources that the validation rules and alerts name.
    /// </summary>
    public static class AppStrings
    {
        public const string PasswordsMatchValidation = "PasswordsMatchValidation";
        public const string NullOrEmptyValidation = "NullOrEmptyValidation";
        public const string NotEqualValidation = "NotEqualValidation";
        public const string PasswordComplexityValidation = "PasswordComplexityValidation";
        public const string WarningChargeOff = "WarningChargeOff";
        public const string WarningPastDue = "WarningPastDue";
        public const string ToastNoPaymentMethodSelected = "ToastNoPaymentMethodSelected";
        public const string ToastTitleAlert = "ToastTitleAlert";
    }
}
