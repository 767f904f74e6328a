using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Extension methods for the Mediator pattern interface.
    /// </summary>
    public static class MediatorExtensions
    {
        /// <summary>
        /// Static, so it is shared by every caller of these extensions rather than held per
        /// instance.
        /// </summary>
        private static IAnalyticsService _analyticsService;

        /// <summary>
        /// Gets the live chat token for the signed-in profile and keeps it for the session.
        /// </summary>
        public static async Task<(bool isSuccess, LPRequestData data, string error)> FetchLiveChatData(this IAccountMediator accountMediator)
        {
            try
            {
                var data = await accountMediator.GetLETokenAsync(await accountMediator.GetProfileAsync());
                if (data == null || data.IsError)
                {
                    return (false, data, data?.Error ?? data?.Status);
                }

                SessionStore.Current.LPAccessToken = data.AccessToken;
                return (true, data, null);
            }
            catch (Exception exception)
            {
                return (false, null, exception.Message);
            }
        }

        /// <summary>
        /// How the current session signed in; null before a sign-in is recorded.
        /// </summary>
        public static LoginInfo GetCurrentLoginInfo(this IAccountMediator accountMediator) => SessionStore.Current.LoginInfo;
    }
}
