/*
 * Validation rule that fails on null values and on empty strings; either constructor sets the
 * message key, and the parameterless one uses the shared default.
 */
using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.Validation
{
    public class IsNotNullRule<T> : ValidationRule<T>
    {
        #region Methods
        /// <summary>
        /// Falls back to the shared null-or-empty message.
        /// </summary>
        public IsNotNullRule()
        {
            ValidationMessageKey = AppStrings.NullOrEmptyValidation;
        }

        public IsNotNullRule(string validationMessageKey)
        {
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// A string of spaces such as " " passes here, and a non-nullable value type such as 0
        /// always passes because it is never null.
        /// </summary>
        public override bool Check(T value) => value != null && !(value is string text && text.Length == 0);
        #endregion
    }
}
