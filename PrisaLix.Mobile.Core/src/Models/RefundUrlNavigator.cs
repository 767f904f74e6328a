using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The customer-refund page (RoutingConstants.MyAccountWeb.RefundPattern): the refund screen
    /// for the user's active refund.
    /// </summary>
    public sealed class RefundUrlNavigator : UrlNavigator
    {
        private readonly IMainApplication _mainApplication;
        private readonly IMvxNavigationService _navigationService;

        public RefundUrlNavigator(string url, IMainApplication mainApplication, IMvxNavigationService navigationService) : base(url)
        {
            _mainApplication = mainApplication;
            _navigationService = navigationService;
            Initialize();
        }

        /// <summary>
        /// The refunds are loaded as the app loads them; with none active there is nothing to claim.
        /// </summary>
        public override async Task OpenAsync()
        {
            await _mainApplication.Container.Resolve<IRefundMediator>().GetRefund(_mainApplication.AuthenticatedUser);
            var refund = _mainApplication.Container.Resolve<IDataStore>().Refund?.Refunds?.FirstOrDefault(r => r.IsRefundActive);
            if (refund != null)
            {
                await _navigationService.Navigate<RefundMethodsViewModel, Refund>(refund);
            }
        }

        /// <summary>
        /// The page needs no parameters.
        /// </summary>
        protected sealed override void ParseParameters(NameValueCollection parameters)
        {
            IsValid = true;
        }
    }
}
