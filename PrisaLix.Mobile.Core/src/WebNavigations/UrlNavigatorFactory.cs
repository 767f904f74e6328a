/*
 * Picks a navigator for a link by testing the RoutingConstants patterns in a fixed order. The
 * first match wins, and a link that matches none goes to a ChatbotNavigator. The application and
 * the navigation service given to the constructor are passed on only to the navigators that take
 * them.
 */
using System.Text.RegularExpressions;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;

namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// Builds the navigator for a link by the RoutingConstants pattern it matches: the refund,
    /// payment and sign-in pages, the payment and document-center app links; any other link is
    /// read as a chatbot link.
    /// </summary>
    public sealed class UrlNavigatorFactory
    {
        private readonly IMainApplication _mainApplication;
        private readonly IMvxNavigationService _navigationService;

        public UrlNavigatorFactory(IMainApplication mainApplication, IMvxNavigationService navigationService, IDeviceHelper deviceHelper, IAnalyticsService analyticsService, IConnectivityService connectivityService)
        {
            _mainApplication = mainApplication;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Each test calls Regex.IsMatch, so a null url throws ArgumentNullException before any
        /// navigator is built.
        /// </summary>
        public UrlNavigator CreateUrlNavigator(string url)
        {
            // Refund is tested first, so a link that also matches a payment pattern still gets the
            // refund navigator.
            if (Regex.IsMatch(url, RoutingConstants.MyAccountWeb.RefundPattern))
            {
                return new RefundUrlNavigator(url, _mainApplication, _navigationService);
            }
            // Web and app payment links share one navigator, which gets only the application.
            if (Regex.IsMatch(url, RoutingConstants.MyAccountWeb.PaymentPattern) || Regex.IsMatch(url, RoutingConstants.MyAccountApp.PaymentPattern))
            {
                return new PaymentUrlNavigator(url, _mainApplication);
            }
            if (Regex.IsMatch(url, RoutingConstants.MyAccountWeb.LoginPattern))
            {
                return new LoginUrlNavigator(url, _navigationService);
            }
            if (Regex.IsMatch(url, RoutingConstants.MyAccountApp.DocumentCenterPattern))
            {
                return new DocumentCenterUrlNavigator(url, _navigationService);
            }
            // Any link not matched above, whatever its form, ends here.
            return new ChatbotNavigator(url);
        }
    }
}
