/*
 * A static class that declares no members.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Messages;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static class LoginHelper
    {
    }
}
