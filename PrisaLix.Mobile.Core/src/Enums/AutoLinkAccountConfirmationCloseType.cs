/*
 * Reasons an account auto-link confirmation was closed, numbered explicitly from 0 to 4.
 */
namespace PrisaLix.Mobile.Core.Enums
{
    public enum AutoLinkAccountConfirmationCloseType
    {
        Timeout = 0,
        Cancel = 1,
        Failure = 2,
        RemindLater = 3,
        Success = 4
    }
}
