/*
 * Validity of an input plus its first failing rule, that rule's message and type, and focus state.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public interface IValidatableObject : IValidity
    {
        bool ShowMessage { get; }

        string FirstErrorMessage { get; }

        ValidationType FirstErrorValidationType { get; }

        IValidationRule FirstErrorRule { get; }

        bool ControlIsFocused { get; set; }
    }
}
