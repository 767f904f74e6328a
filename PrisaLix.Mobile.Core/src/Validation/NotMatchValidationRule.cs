namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes when the text differs from the other field's value (e.g. a new password that must
    /// not be the current one).
    /// </summary>
    public sealed class NotMatchValidationRule : ValidationRule<string>
    {
        private readonly ValidatableObject<string> _otherField;

        public NotMatchValidationRule(ValidatableObject<string> otherField)
        {
            _otherField = otherField;
        }

        public override bool Check(string value) => value != _otherField.Value;
    }
}
