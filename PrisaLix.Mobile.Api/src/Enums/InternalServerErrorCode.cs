/*
 * App error code of a 500 reply; a missing code casts to Unknown (0).
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum InternalServerErrorCode
    {
        Unknown
    }
}
