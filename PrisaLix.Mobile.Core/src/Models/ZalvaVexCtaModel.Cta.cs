using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed partial class ZalvaVexCtaModel
    {
        /// <summary>
        /// Element ids of the three ways the rewards call-to-action is shown.
        /// </summary>
        public static class CtaConstants
        {
            public const string ButtonElementID = "zalvaVexCtaButton";
            public const string ButtonWithBalanceElementID = "zalvaVexCtaButtonWithBalance";
            public const string BannerElementID = "zalvaVexCtaBanner";
        }

        /// <summary>
        /// The view model of the rewards page (navigated to by name).
        /// </summary>
        private const string ZalvaVexNavigationPath = "PayWithPointsViewModel";

        private IAdobeAnalyticsService AdobeAnalyticsService => GalrotecServiceLocator.Locator.Resolve<IAdobeAnalyticsService>();

        /// <summary>
        /// Opens the rewards page for this account and these rewards.
        /// </summary>
        private Task OpenZalvaVex() => NavigationService.Navigate(ZalvaVexNavigationPath, new ViewModels.Parameters.PayWithPointsParameter(_account, _zalvaVexInfo));
    }
}
