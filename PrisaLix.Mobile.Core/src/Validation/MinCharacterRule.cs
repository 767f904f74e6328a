namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Fails on a text shorter than the minimum length.
    /// </summary>
    public sealed class MinCharacterRule : ValidationRule<string>
    {
        public int MinLength { get; set; }

        public static MinCharacterRule Create(string validationMessage, int minLength) =>
            new MinCharacterRule { ValidationMessage = validationMessage, MinLength = minLength };

        public override bool Check(string value) => (value?.Length ?? 0) >= MinLength;
    }
}
