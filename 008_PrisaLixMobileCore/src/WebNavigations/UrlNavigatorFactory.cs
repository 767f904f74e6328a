using MvvmCross.Navigation;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;

namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// Builds the navigator for a link. The chatbot link is the only kind the app reads, and its
    /// navigator needs none of the services handed over.
    /// </summary>
    public sealed class UrlNavigatorFactory
    {
        public UrlNavigatorFactory(IMainApplication mainApplication, IMvxNavigationService navigationService, IDeviceHelper deviceHelper, IAnalyticsService analyticsService, IConnectivityService connectivityService)
        {
        }

        public UrlNavigator CreateUrlNavigator(string url) => new ChatbotNavigator(url);
    }
}
