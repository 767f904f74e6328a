using PrisaLix.Mobile.Core.Resources;
using System.Net.Http;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class SupportTabViewModel : BaseRootTabViewModel
    {
        private IDeviceHelper _deviceHelper;

        public SupportTabViewModel(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
            OpenUrlInBrowserCommand = new MvxCommand<string>(OpenUrlInBrowser);
            GoToPhoneCommand = new MvxCommand(GoToPhone);
            OpenUrlInWebViewCommand = new MvxAsyncCommand<WebViewParameter>(parameter => NavigationService.Navigate<WebViewModel, WebViewParameter>(parameter));
            ChatCommand = new MvxAsyncCommand(OpenLiveChat);
        }

        /// <summary>
        /// True only when the device reaches a local network but not the internet; a fully offline
        /// device still gets the carrier number.
        /// </summary>
        private bool UseGroundedPhoneNumber => NetworkAccess.Internet == NetworkAccess.Local;

        public IMvxAsyncCommand<WebViewParameter> OpenUrlInWebViewCommand { get; private set; }

        public IMvxCommand<string> OpenUrlInBrowserCommand { get; private set; }

        public IMvxAsyncCommand ChatCommand { get; private set; }

        public IMvxCommand GoToPhoneCommand { get; private set; }

        protected override string TitleLocalizationResource => SupportResources.Support;

        public override void SendAnalytics()
        {
        }

        /// <summary>
        /// The launch task is not awaited, so a failure to open is not reported to the caller.
        /// </summary>
        private void OpenUrlInBrowser(string url) => Launcher.OpenAsync(url);

        /// <summary>
        /// Picks between the two support numbers by current connectivity at the moment of tapping.
        /// </summary>
        private void GoToPhone() =>
            Launcher.OpenAsync(UseGroundedPhoneNumber
                ? Constant.GROUNDED_PHONE_NUMBER
                : Constant.CARRIER_PHONE_NUMBER);
    }
}
