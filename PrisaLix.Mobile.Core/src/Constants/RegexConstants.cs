namespace PrisaLix.Mobile.Core.Constants
{
    public static class RegexConstants
    {
        public const string EmailMaskPattern = @"(?<=[\w]{1}).*(?=[\w]{1}@)";
    }
}
