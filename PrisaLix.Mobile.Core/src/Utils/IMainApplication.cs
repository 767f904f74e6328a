using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.IoC;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Utils
{
    /// <summary>
    /// App-level hooks view models call for logout, navigation and inactivity handling.
    /// </summary>
    public interface IMainApplication
    {
        /// <summary>
        /// Settable so callers can require login on the next resume.
        /// </summary>
        bool ForceLoginOnNextResume { get; set; }

        event EventHandler UserLoggedOut;

        IMvxViewModel GetCurrentViewModel();
        bool IsWelcomeOrLoginScreenActive();
        void OnLogout(LogoutDetails logoutDetails);
        void OpenMakePaymentScreen(long accountNumber);
        void OpenLiveChat();
        Task SendAppInactivityMessageAsync();

        /// <summary>
        /// The container the app's services are registered in.
        /// </summary>
        IMvxIoCProvider Container { get; }

        /// <summary>
        /// The name of the environment the app talks to.
        /// </summary>
        string CurrentEnvironment();

        /// <summary>
        /// The signed-in user's profile, or null when no one is signed in.
        /// </summary>
        UserProfileResponse AuthenticatedUser { get; }
    }
}
