/*
 * App error code of a 429 reply; a missing code casts to Unknown (0).
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum TooManyRequestsAppErrorCode
    {
        Unknown
    }
}
