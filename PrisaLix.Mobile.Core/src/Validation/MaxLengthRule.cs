namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes on text of at most the given length; no text passes.
    /// </summary>
    public sealed class MaxLengthRule : ValidationRule<string>
    {
        private readonly int _maxLength;

        public MaxLengthRule(int maxLength)
        {
            _maxLength = maxLength;
        }

        public override bool Check(string value) => value == null || value.Length <= _maxLength;
    }
}
