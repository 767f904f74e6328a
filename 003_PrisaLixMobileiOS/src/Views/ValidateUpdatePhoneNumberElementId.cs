namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the update-other-phone modal.
    /// </summary>
    public static class ValidateUpdatePhoneNumberElementId
    {
        public const string UpdatePhoneNumberModalTextField = "UpdatePhoneNumber_ModalTextField";
    }
}
