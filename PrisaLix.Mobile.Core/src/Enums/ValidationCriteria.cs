/*
 * Comparison operators used in validation, numbered 0 to 4, from EqualTo to LessThanEqualTo.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum ValidationCriteria
    {
        EqualTo,
        GreaterThan,
        GreaterthanEqualTo,
        LessThan,
        LessThanEqualTo
    }
}
