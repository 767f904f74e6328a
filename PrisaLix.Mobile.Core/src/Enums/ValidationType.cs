/*
 * Validation kinds: regex match, number or date comparison, any value, or email.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum ValidationType
    {
        Regex,
        NumberComparison,
        DateComparison,
        AnyValue,
        Email
    }
}
