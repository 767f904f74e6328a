using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.WebNavigations;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// This service class is being used to manage navigation from Urls (internal and external).
    /// </summary>
    /// <seealso cref="PrisaLix.Mobile.Core.Interfaces.IUrlNavigationService" />
    public sealed partial class UrlNavigationService : IUrlNavigationService, IMvxNavigationFacade
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UrlNavigationService"/> class.
        /// </summary>
        /// <param name="analyticsService">The analytics service.</param>
        /// <param name="mainApplication">The main application.</param>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="deviceHelper">The device helper.</param>
        /// <param name="connectivityService">The connectivity service.</param>
        public UrlNavigationService(IAnalyticsService analyticsService, IMainApplication mainApplication, IMvxNavigationService navigationService, IDeviceHelper deviceHelper, IConnectivityService connectivityService)
        {
            // Dependencies are taken through the constructor so each URL navigator built later
            // gets the same instances.
            _analyticsService = analyticsService;
            _mainApplication = mainApplication;
            _navigationService = navigationService;
            _deviceHelper = deviceHelper;
            _connectivityService = connectivityService;
        }

        #endregion

        #region Fields

        private readonly IAnalyticsService _analyticsService;
        private readonly IMainApplication _mainApplication;
        private readonly IMvxNavigationService _navigationService;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IConnectivityService _connectivityService;

        /// <summary>
        /// Resolved lazily through the service locator on first use of AdobeAnalyticsService, not
        /// at construction.
        /// </summary>
        private IAdobeAnalyticsService _adobeAnalyticsService;

        #endregion

        #region Getters

        /// <summary>
        /// Gets the adobe analytics service.
        /// </summary>
        /// <value>
        /// The adobe analytics service.
        /// </value>
        protected IAdobeAnalyticsService AdobeAnalyticsService => _adobeAnalyticsService ?? (_adobeAnalyticsService = GalrotecServiceLocator.Locator.Resolve<IAdobeAnalyticsService>());

        #endregion

        #region Functions

        /// <summary>
        /// Sets the view model in the Url store
        /// </summary>
        /// <param name="url">The extended URL string with the view model details</param>
        public async void SetViewModelStore(string url)
        {
            // A null or empty URL leaves the navigation cache untouched.
            if (string.IsNullOrEmpty(url)) return;

            // All routing decisions, including logout and login handling, happen in the request
            // builder.
            await BuildMvxNavigationRequest(url);
        }

        /// <summary>
        /// Builds the MvX navigation request.
        /// </summary>
        /// <param name="url">The URL.</param>
        private async Task BuildMvxNavigationRequest(string url)
        {
            // Logout is triggered by a substring match, so any URL that contains one of these
            // fragments logs the user out before routing goes on.
            if (ApplicationConstants.SpecialLogoutUrls.Any(_ => url.Contains(_)))
            {
                Application.LogoutUser(url);
            }

            // Login URLs must match exactly, unlike the substring test for logout URLs.
            if (ApplicationConstants.SpecialLoginUrls.Contains(url))
            {
                // This store is not final: TryCreateUrlNavigator always runs afterwards and writes
                // the cache again, so a later SetStore call replaces this request.
                await BuildLoginViewModelRequest(url);
            }

            await TryCreateUrlNavigator(url);
        }

        /// <summary>
        /// Builds the ViewModel request for the login request
        /// </summary>
        /// <param name="url">The incomming request URL string</param>
        private async Task BuildLoginViewModelRequest(string url)
        {
            // The short URL is expanded first so the cached request keeps both the expanded and
            // the original form.
            var urlExpander = new GModuleWebUrlExpander();
            var expandedUrl = await urlExpander.ExpandUrl(url);
            var innerRequest = new UrlNavigationRequest(expandedUrl, url, true);
            // Asks the login screen to prefill the phone number field.
            var args = new Dictionary<string, string> { { "prefillPhoneNumber", "true" } };
            var request = new MvxViewModelRequest(typeof(LoginViewModel), new MvxBundle(args), null, null);

            // The third argument marks this entry differently from the two-argument stores below.
            Application.UrlNavigationCache.SetStore(innerRequest, request, true);
        }

        /// <summary>
        /// Tries the create the URL navigator if the request can be resolved.
        /// </summary>
        /// <param name="url">The url.</param>
        private async Task TryCreateUrlNavigator(string url)
        {
            var expandedUrl = await ExpandShortUrl(url);
            // RelativeOrAbsolute lets relative in-app paths parse instead of throwing; only
            // absolute URIs take the navigator path.
            var uri = new Uri(expandedUrl, UriKind.RelativeOrAbsolute);

            if (uri.IsAbsoluteUri)
            {
                // The previous entry is cleared before anything else, so an absolute URL that
                // reaches the authenticated-user check leaves the cache empty.
                ClearNavigationUrl();

                // A signed-in user follows the link at once, so the cache stays cleared.
                if (_mainApplication.AuthenticatedUser != null)
                {
                    BuildNavigationRequest(expandedUrl);
                    return;
                }

                var navigatorFactory = new UrlNavigatorFactory(_mainApplication, _navigationService, _deviceHelper, _analyticsService, _connectivityService);
                var urlNavigator = navigatorFactory.CreateUrlNavigator(expandedUrl);
                // NavigateTo is called here only to produce the request that is cached; the
                // navigator itself is stored alongside it.
                var innerRequest = urlNavigator.NavigateTo();

                Application.UrlNavigationCache.SetStore(innerRequest, urlNavigator);
            } else {
                // A relative URL is cached as a request with no navigator.
                var innerRequest = new UrlNavigationRequest(expandedUrl, url, true);
                Application.UrlNavigationCache.SetStore(innerRequest, null);
            }
        }

        /// <summary>
        /// Expands the url if it is a short URL
        /// </summary>
        /// <param name="url">The url.</param>
        private Task<string> ExpandShortUrl(string url)
        {
            return new GModuleWebUrlExpander().ExpandUrl(url);
        }

        /// <summary>
        /// Builds the navigation request and follows it: a text-message link opens the messages
        /// app, any other link the screen its navigator sets out.
        /// </summary>
        /// <param name="url">The url.</param>
        private void BuildNavigationRequest(string url)
        {
            if (Regex.IsMatch(url, RoutingConstants.Sms.SmsLinkPattern))
            {
                OpenSMS(url);
                return;
            }

            var navigatorFactory = new UrlNavigatorFactory(_mainApplication, _navigationService, _deviceHelper, _analyticsService, _connectivityService);
            var urlNavigator = navigatorFactory.CreateUrlNavigator(url);
            Application.UrlNavigationCache.SetStore(urlNavigator.NavigateTo(), urlNavigator);
            _ = ProcessUrlNavigationRequestAsync();
        }

        /// <summary>
        /// Follows the link kept in the cache when its request could be read, then drops it.
        /// </summary>
        public Task ProcessUrlNavigationRequestAsync()
        {
            var request = Application.UrlNavigationCache.Request;
            var urlNavigator = Application.UrlNavigationCache.UrlNavigator as UrlNavigator;
            ClearNavigationUrl();
            return request?.IsValid == true && urlNavigator != null ? urlNavigator.OpenAsync() : Task.CompletedTask;
        }

        /// <summary>
        /// Clears the navigation URL.
        /// </summary>
        private void ClearNavigationUrl()
        {
            // Passing null empties the cached navigation entry.
            Application.UrlNavigationCache.SetStore(null);
        }

        /// <summary>
        /// Opens the SMS.
        /// </summary>
        /// <param name="url">The URL.</param>
        private void OpenSMS(string url)
        {
            // sms://<number>?body=<text>: the messages app opens to the number with the text.
            var parts = url.Substring(RoutingConstants.Sms.SmsScheme.Length).Split('?');
            _deviceHelper.ComposeSmsAsync(parts[0].TrimEnd('/'), parts.Length > 1 ? HttpUtility.ParseQueryString(parts[1])["body"] : null);
        }

        #endregion
    }
}
