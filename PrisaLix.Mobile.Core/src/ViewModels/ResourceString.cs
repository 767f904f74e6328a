namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Keys of the texts that screens read through a view model's LocalizedStrings.
    /// </summary>
    public static class ResourceString
    {
        public const string MailingAddressName = nameof(MailingAddressName);
        public const string MailingAddressStreet1 = nameof(MailingAddressStreet1);
        public const string MailingAddressStreet2 = nameof(MailingAddressStreet2);
        public const string MailingAddressCityState = nameof(MailingAddressCityState);
        public const string PhoneNumberVerificationControlPlaceholder = nameof(PhoneNumberVerificationControlPlaceholder);
    }
}
