using System.Text.RegularExpressions;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// Passes when the text contains a match of the pattern.
    /// </summary>
    public class RegexRule : ValidationRule<string>
    {
        private readonly string _pattern;

        public RegexRule(string pattern)
        {
            _pattern = pattern;
        }

        public override bool Check(string value) => Regex.IsMatch(value ?? string.Empty, _pattern);
    }
}
