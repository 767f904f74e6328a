/*
 * Kinds a validation rule or its first error can take, including None.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public enum ValidationType
    {
        None,
        Warning,
        Error,
        Picker,
        RadioButton,
        Single
    }
}
