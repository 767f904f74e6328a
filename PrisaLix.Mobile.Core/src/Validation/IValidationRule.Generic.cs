/*
 * Validation rule that checks a value of type T, returning a bool.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public interface IValidationRule<T> : IValidationRule
    {
        bool Check(T value);
    }
}
