namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Fails on a null, empty or blank text.
    /// </summary>
    public sealed class IsRequiredRule : ValidationRule<string>
    {
        public override bool Check(string value) => !string.IsNullOrWhiteSpace(value);
    }
}
