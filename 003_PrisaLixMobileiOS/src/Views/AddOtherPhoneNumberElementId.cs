/*
 * Fixed accessibility identifiers of the add-other-phone-number modal's elements. Each value is
 * PhoneNumberValidation, an underscore and the element's name, which is shorter than the
 * constant's name.
 */
namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the add-other-phone-number modal.
    /// </summary>
    public static class AddOtherPhoneNumberElementId
    {
        public const string PhoneNumberValidationModalDisclaimer = "PhoneNumberValidation_ModalDisclaimer";
        public const string PhoneNumberValidationPrimaryPhone = "PhoneNumberValidation_PrimaryPhone";
        public const string PhoneNumberValidationSendCode = "PhoneNumberValidation_SendCode";
        public const string PhoneNumberValidationCancel = "PhoneNumberValidation_Cancel";
    }
}
