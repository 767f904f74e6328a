namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Names of string resources the platform views read through LocalizedStrings.StringValueFor.
    /// </summary>
    public static class StringKeys
    {
        public const string BackButton = nameof(BackButton);
        public const string ForwardButton = nameof(ForwardButton);
    }
}
