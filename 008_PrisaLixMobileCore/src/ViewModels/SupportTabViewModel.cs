using System.Net.Http;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Models.Response.Profile.Support;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Localization.ViewModels;
using PrisaLix.Mobile.Core.Navigation;
using PrisaLix.Mobile.Core.UserDialog;
using PrisaLix.Mobile.Core.Utilities;
using PrisaLix.Mobile.Core.Utilities.Interfaces;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models.Api.Response;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class SupportTabViewModel : BaseRootTabViewModel
    {
        private IDeviceHelper _deviceHelper;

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
