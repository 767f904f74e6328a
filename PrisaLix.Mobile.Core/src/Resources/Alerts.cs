/*
 * Exposes toast texts as properties that look up the resource store on every read. Each literal
 * key is the property name prefixed with "Alerts_Error_".
 */
namespace PrisaLix.Mobile.Core.Resources
{
    /// <summary>
    /// Texts of the toasts.
    /// </summary>
    public static class Alerts
    {
        public static class Resources
        {
            public static class IError
            {
                public static string NoLastChallengeFound => AppSession.AppResources.GetString("Alerts_Error_NoLastChallengeFound");

                public static string SystemError => AppSession.AppResources.GetString("Alerts_Error_SystemError");
            }
        }
    }
}
