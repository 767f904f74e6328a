/*
 * Declares an empty static class with no members and no state.
 */
namespace PrisaLix.Mobile.Api.Utils
{
    public static class StringUtil
    {
    }
}
