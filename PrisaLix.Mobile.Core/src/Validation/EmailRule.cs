namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes on a well-formed e-mail address (name@domain.tld).
    /// </summary>
    public sealed class EmailRule : RegexRule
    {
        public EmailRule() : base(@"^[^@\s]+@[^@\s]+\.[^@\s]+$")
        {
        }
    }
}
