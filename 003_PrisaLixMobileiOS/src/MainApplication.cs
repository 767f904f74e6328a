using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.iOS.Navigation;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The app-level hooks, each done through the app's own services.
    /// </summary>
    public sealed class MainApplication : IMainApplication
    {
        public bool ForceLoginOnNextResume { get; set; }

        public event EventHandler UserLoggedOut;

        public IMvxIoCProvider Container => Mvx.IoCProvider;

        public UserProfileResponse AuthenticatedUser
        {
            get
            {
                var dataStore = Container.Resolve<IDataStore>();
                return dataStore.GetToken() != null ? dataStore.Profile : null;
            }
        }

        public string CurrentEnvironment() => ApiEvnConfigHelper.BaseURL;

        /// <summary>
        /// The screen on top.
        /// </summary>
        public IMvxViewModel GetCurrentViewModel() => Container.Resolve<IScreenPresenter>().ViewModelFragments.LastOrDefault()?.ViewModel;

        public bool IsWelcomeOrLoginScreenActive() => GetCurrentViewModel() is IWelcomeViewModel;

        /// <summary>
        /// Signs out as the profile's Logout does: tokens and cached data go, then sign-in shows.
        /// The sign-in screen takes no logout reason, so the details go no further.
        /// </summary>
        public async void OnLogout(LogoutDetails logoutDetails)
        {
            await Container.Resolve<IAuthenticationMediator>().LogoutAsync();
            await Container.Resolve<IMvxNavigationService>().Navigate<LoginViewModel>();
            UserLoggedOut?.Invoke(this, EventArgs.Empty);
        }

        public void OpenMakePaymentScreen(long accountNumber)
        {
            var account = Container.Resolve<IDataStore>().Profile?.Accounts?.FirstOrDefault(a => a.AccountNumber == accountNumber);
            Container.Resolve<IMvxNavigationService>().Navigate<MakePaymentViewModel, MakePaymentParameter>(new MakePaymentParameter(account));
        }

        public void OpenLiveChat() => Container.Resolve<IWelraRaMessagingService>().RequestMessagingClient();

        /// <summary>
        /// The same "session inactive" notice the inactivity timer shows.
        /// </summary>
        public Task SendAppInactivityMessageAsync()
        {
            LocalNotificationHelper.Instance.DisplayMessage(new FCMNotificationMessage()
            {
                Body = LocalizableStrings.Resources.LocalPushMessage,
                Sound = "default",
                Title = LocalizableStrings.Resources.ShortAppName,
                Type = LocalPushMessages.SessionInactive,
            });
            return Task.CompletedTask;
        }
    }
}
