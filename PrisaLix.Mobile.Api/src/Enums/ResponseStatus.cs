/*
 * Response status with one member, Success, which is also the default.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum ResponseStatus
    {
        Success
    }
}
