namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Names of string resources, for the screens that take a resource name rather than its text.
    /// </summary>
    public static class LocalizationResourceKeys
    {
        public const string AccountInformationAddOtherPhoneNumberScreenTitleCaption = nameof(AccountInformationAddOtherPhoneNumberScreenTitleCaption);
        public const string AmountToPayTitleCaption = nameof(AmountToPayTitleCaption);
    }
}
