/*
 * A const true, so any branch on it is fixed when the calling code compiles.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class FacebookConstants
    {
        public const bool IsEnabled = true;
    }
}
