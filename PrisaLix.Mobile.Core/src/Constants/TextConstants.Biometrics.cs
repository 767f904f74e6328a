/*
 * Adds to TextConstants the biometric-failure notification title, looked up afresh on each read.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public sealed partial class TextConstants
    {
        public static string Notification_Title_BiometricAuthenticationFailure => AppSession.AppResources.GetString("Notification_Title_BiometricAuthenticationFailure");
    }
}
