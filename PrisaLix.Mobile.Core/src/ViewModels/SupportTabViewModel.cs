/*
 * Gives the support tab its localized texts and the commands that reach customer care. The browser
 * and phone commands hand a URL or one of two phone numbers to the system launcher without
 * awaiting it. The web-view command navigates inside the app instead. The phone number is picked
 * from network access at the moment of tapping, not when the tab is built. The constructor creates
 * every command once, and the private setters keep the view from replacing them.
 */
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
    /// <summary>
    /// The tab title comes from the base class, which receives the resource's property name through
    /// TitleLocalizationResource rather than its text.
    /// </summary>
    public sealed class SupportTabViewModel : BaseRootTabViewModel
    {
        private IDeviceHelper _deviceHelper;

        public SupportTabViewModel(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
            // The URL arrives as the command parameter from the view, so each link in the layout
            // can share this one command.
            OpenUrlInBrowserCommand = new MvxCommand<string>(OpenUrlInBrowser);
            GoToPhoneCommand = new MvxCommand(GoToPhone);
            // The view's parameter goes unchanged to WebViewModel, and the command's task
            // completes when that navigation does.
            OpenUrlInWebViewCommand = new MvxAsyncCommand<WebViewParameter>(parameter => NavigationService.Navigate<WebViewModel, WebViewParameter>(parameter));
            ChatCommand = new MvxAsyncCommand(OpenLiveChat);
        }

        /// <summary>
        /// True only when the device reaches a local network but not the internet; a fully offline
        /// device still gets the carrier number.
        /// </summary>
        private bool UseGroundedPhoneNumber => Connectivity.NetworkAccess == NetworkAccess.Local;

        public IMvxAsyncCommand<WebViewParameter> OpenUrlInWebViewCommand { get; private set; }

        public IMvxCommand<string> OpenUrlInBrowserCommand { get; private set; }

        public IMvxAsyncCommand ChatCommand { get; private set; }

        public IMvxCommand GoToPhoneCommand { get; private set; }

        /// <summary>
        /// Each text is read from SupportResources on every get, and no copy is kept here.
        /// </summary>
        public string ChatMessageHeadingText => SupportResources.ChatMessageHeadingText;

        public string ChatButtonText => SupportResources.ChatButtonText;

        public string ChatMessageText => SupportResources.ChatMessageText;

        public string FAQText => SupportResources.FAQText;

        public string FAQButtonText => SupportResources.FAQButtonText;

        public string ContactUsText => SupportResources.ContactUsText;

        public string ContactUsButtonText => SupportResources.ContactUsButtonText;

        public string ConnectWithUsText => SupportResources.ConnectWithUsText;

        public string HoursText => SupportResources.HoursText;

        public string WeekdayLabelText => SupportResources.WeekdayLabelText;

        public string WeekdayHoursText => SupportResources.WeekdayHoursText;

        public string WeekendLabelText => SupportResources.WeekendLabelText;

        public string WeekendHoursText => SupportResources.WeekendHoursText;

        public string CustomerSupportMessageText => SupportResources.CustomerSupportMessageText;

        public string CustomerCareButtonText => SupportResources.CustomerCareButtonText;

        protected override string TitleLocalizationResource => nameof(SupportResources.Support);

        /// <summary>
        /// The body is empty, so opening this tab sends no analytics from this class.
        /// </summary>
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
