/*
 * Checks a password's complexity, using the complexity message key unless another is given;
 * "Abcdefg1" passes, "abcdefg1" fails for want of an upper-case letter, and null fails at once
 * without throwing.
 */
using System.Linq;
using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class IsPasswordValidRule : ValidationRule<string>
    {
        #region Methods
        public IsPasswordValidRule()
        {
            ValidationMessageKey = AppStrings.PasswordComplexityValidation;
        }

        public IsPasswordValidRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// At least 8 characters with a digit, an upper-case and a lower-case letter.
        /// </summary>
        public override bool Check(string value) => value != null && value.Length >= 8 && value.Any(char.IsDigit) && value.Any(char.IsUpper) && value.Any(char.IsLower);
        #endregion
    }
}
