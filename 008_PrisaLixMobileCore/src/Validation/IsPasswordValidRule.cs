using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsPasswordValidRule : ValidationRule<string>
    {
        #region Methods
        public IsPasswordValidRule()
        {
            // Default message describes the required password complexity.
            ValidationMessageKey = AppStrings.PasswordComplexityValidation;
        }

        public IsPasswordValidRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }
        #endregion
    }
}
