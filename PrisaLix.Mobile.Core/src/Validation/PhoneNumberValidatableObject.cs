using System.Linq;

namespace PrisaLix.Mobile.Core.Validation
{
    /// <summary>
    /// A phone number field: optional, but when filled it must hold 10 digits (formatting such as
    /// "(555) 123-4567" is ignored).
    /// </summary>
    public class PhoneNumberValidatableObject : StringInputValidatableObject
    {
        public PhoneNumberValidatableObject()
        {
            ByPassValidationIfEmpty = true;
            Validations.Add(new ActionValidationRule<string>(value => value?.Count(char.IsDigit) == 10,
                Constants.TextConstants.ValidationText_InvalidPhoneNumber));
        }
    }
}
