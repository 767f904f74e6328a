/*
 * Validatable object typed by T that adds a bool-returning Validate method.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public interface IValidatableObject<T> : IValidatableObject
    {
        bool Validate();
    }
}
