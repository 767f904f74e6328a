using System.Collections.Specialized;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using PrisaLix.Mobile.Core.ViewModels;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The document-center app link (RoutingConstants.MyAccountApp.DocumentCenterPattern): the
    /// documents and forms screen.
    /// </summary>
    public sealed class DocumentCenterUrlNavigator : UrlNavigator
    {
        private readonly IMvxNavigationService _navigationService;

        public DocumentCenterUrlNavigator(string url, IMvxNavigationService navigationService) : base(url)
        {
            _navigationService = navigationService;
            Initialize();
        }

        public override Task OpenAsync() => _navigationService.Navigate<DocumentCenterViewModel>();

        /// <summary>
        /// The link needs no parameters.
        /// </summary>
        protected sealed override void ParseParameters(NameValueCollection parameters)
        {
            IsValid = true;
        }
    }
}
