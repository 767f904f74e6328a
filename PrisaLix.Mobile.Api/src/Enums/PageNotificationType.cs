/*
 * Page a notification belongs to, Login or Dashboard; Login is zero.
 */
namespace PrisaLix.Mobile.Api.Enums
{
    public enum PageNotificationType
    {
        Login,
        Dashboard
    }
}
