using MvvmCross;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.WebNavigations;

namespace PrisaLix.Mobile.Core
{
    /// <summary>
    /// What links opened in the app share: the navigation they asked for, and the sign-out a
    /// logout link starts.
    /// </summary>
    public static class Application
    {
        public static UrlNavigationCache UrlNavigationCache { get; } = new UrlNavigationCache();

        /// <summary>
        /// A logout link signs the user out the way the app always does.
        /// </summary>
        public static void LogoutUser(string url)
        {
            Mvx.IoCProvider.Resolve<IMainApplication>().OnLogout(new LogoutDetails(SystemErrorCondition.Unknown));
        }
    }
}
