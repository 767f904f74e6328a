/*
 * A rule's ID, type and message settings; its message key is write-only, with no getter.
 */
namespace PrisaLix.Mobile.Core.Validation
{
    public interface IValidationRule
    {
        string Id { get; set; }

        ValidationType ValidationType { get; set; }

        string ValidationMessageKey { set; }

        string ValidationMessage { get; set; }

        bool FormatValidationMessage { get; set; }
    }
}
