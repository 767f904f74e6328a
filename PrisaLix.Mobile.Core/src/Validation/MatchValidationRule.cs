namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes when the text equals the other field's value (e.g. a confirmed password).
    /// </summary>
    public sealed class MatchValidationRule : ValidationRule<string>
    {
        private readonly ValidatableObject<string> _otherField;

        public MatchValidationRule(ValidatableObject<string> otherField)
        {
            _otherField = otherField;
        }

        public override bool Check(string value) => value == _otherField.Value;
    }
}
