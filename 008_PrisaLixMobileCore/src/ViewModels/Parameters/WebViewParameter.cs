using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    /// <summary>
    /// The parameterless constructor leaves every value at its default, including a null URL and
    /// title.
    /// </summary>
    public class WebViewParameter
    {
        string url;

        string title;

        bool isPdf;

        bool isLocalAsset;

        LocalAssetType localAssetType;

        bool isOffersWebView;
        bool showBottomNavigation;
        public string Url
        {
            set => url = value;
        }

        public string Title 
        { 
            set => title = value; 
        }

        public bool IsPdf 
        { 
            set => isPdf = value; 
        }

        public bool IsLocalAsset
        {
            set => isLocalAsset = value;
        }

        public LocalAssetType LocalAssetType
        {
            set => localAssetType = value;
        }

        internal bool IsOffersWebView { set => isOffersWebView = value; }
        internal bool ShowBottomNavigation { set => showBottomNavigation = value; }

        public WebViewParameter()
        {
        }

        public WebViewParameter(string title, string url, bool isPdf = false, bool isOffersWebView = false, bool showBottomNav = false)
        {
            Title = title;
            Url = url;
            IsPdf = isPdf;
            IsOffersWebView = isOffersWebView;
            ShowBottomNavigation = showBottomNav;
        }

        /// <summary>
        /// IsLocalAsset is derived, so a valueless asset type yields a non-local page with a null
        /// URL.
        /// </summary>
        public WebViewParameter(string title, LocalAssetType localAssetType, bool isPdf = false, bool isOffersWebView = false, bool showBottomNav = false)
        {
            Title = title;
            LocalAssetType = localAssetType;
            IsLocalAsset = localAssetType.HasValue();
            IsPdf = isPdf;
            IsOffersWebView = isOffersWebView;
            ShowBottomNavigation = showBottomNav;
        }   
    }
}
