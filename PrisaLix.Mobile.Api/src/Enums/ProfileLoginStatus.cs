/*
 * Outcome of a profile sign-in; Success is the zero default.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum ProfileLoginStatus
    {
        Success,
        MfaRequired,
        MfaEnroll,
        PasswordExpired,
        LockedOut
    }
}
