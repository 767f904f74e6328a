using System.Collections.Specialized;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The sign-in page (RoutingConstants.MyAccountWeb.LoginPattern): for a signed-in user, the
    /// dashboard that sign-in leads to.
    /// </summary>
    public sealed class LoginUrlNavigator : UrlNavigator
    {
        private readonly IMvxNavigationService _navigationService;

        public LoginUrlNavigator(string url, IMvxNavigationService navigationService) : base(url)
        {
            _navigationService = navigationService;
            Initialize();
        }

        public override Task OpenAsync() => _navigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter());

        /// <summary>
        /// The page needs no parameters.
        /// </summary>
        protected sealed override void ParseParameters(NameValueCollection parameters)
        {
            IsValid = true;
        }
    }
}
