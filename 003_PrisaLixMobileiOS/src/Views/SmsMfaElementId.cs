namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Accessibility identifiers of the text-message code screen.
    /// </summary>
    public static class SmsMfaElementId
    {
        public const string UseDifferentPhoneButton = "SmsMfa_UseDifferentPhoneButton";
        public const string UseEmailButton = "SmsMfa_UseEmailButton";
    }
}
