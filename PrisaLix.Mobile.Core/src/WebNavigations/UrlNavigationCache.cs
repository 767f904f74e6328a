using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.WebNavigations
{
    /// <summary>
    /// The one link waiting to be followed, with the navigator or the screen request built for
    /// it; each store replaces the last, and storing null empties it.
    /// </summary>
    public sealed class UrlNavigationCache
    {
        private UrlNavigationRequest _request;
        private IUrlNavigator _urlNavigator;
        private MvxViewModelRequest _viewModelRequest;
        private bool _isLoginRequest;

        /// <summary>
        /// The link waiting to be followed, or null.
        /// </summary>
        public UrlNavigationRequest Request => _request;

        /// <summary>
        /// The navigator built for it, or null.
        /// </summary>
        public IUrlNavigator UrlNavigator => _urlNavigator;

        public void SetStore(UrlNavigationRequest request, IUrlNavigator urlNavigator = null)
        {
            _request = request;
            _urlNavigator = urlNavigator;
            _viewModelRequest = null;
            _isLoginRequest = false;
        }

        public void SetStore(UrlNavigationRequest request, MvxViewModelRequest viewModelRequest, bool isLoginRequest)
        {
            _request = request;
            _urlNavigator = null;
            _viewModelRequest = viewModelRequest;
            _isLoginRequest = isLoginRequest;
        }
    }
}
