/*
 * Passes a string only when it equals the current Value of another input field; the one-argument
 * constructor uses the password-match message key.
 */
using PrisaLix.Mobile.Core.Localization;

namespace PrisaLix.Mobile.Core.Validation
{
    public sealed class FieldsMatchRule : ValidationRule<string>
    {
        #region Fields
        InputValidatableObject<string> _otherField;
        #endregion

        #region Methods
        public FieldsMatchRule(InputValidatableObject<string> otherField)
        {
            _otherField = otherField;
            ValidationMessageKey = AppStrings.PasswordsMatchValidation;
        }

        public FieldsMatchRule(InputValidatableObject<string> otherField, string validationMessageKey)
        {
            _otherField = otherField;
            ValidationMessageKey = validationMessageKey;
        }

        /// <summary>
        /// The other field is read at check time, so its later edits count; the comparison is
        /// ordinal, and two nulls count as a match.
        /// </summary>
        public override bool Check(string value) => value == _otherField.Value;
        #endregion
    }
}
