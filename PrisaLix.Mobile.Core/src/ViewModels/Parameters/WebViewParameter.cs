/*
 * Describes a page for the web view: either a URL or a bundled local asset, with flags for PDF
 * display, the offers page and bottom navigation. The URL constructor and the asset constructor
 * are alternatives: the first leaves LocalAssetType and IsLocalAsset at their defaults, and the
 * second leaves Url null. Subclasses can reuse the asset constructor through base, as the NextGen
 * Speedpay parameter does.
 */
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
            get => url;
            set => url = value;
        }

        public string Title 
        { 
            get => title;
            set => title = value; 
        }

        public bool IsPdf 
        { 
            get => isPdf;
            set => isPdf = value; 
        }

        public bool IsLocalAsset
        {
            get => isLocalAsset;
            set => isLocalAsset = value;
        }

        public LocalAssetType LocalAssetType
        {
            get => localAssetType;
            set => localAssetType = value;
        }

        /// <summary>
        /// These two flags are internal, so code outside this assembly can set them only through
        /// the constructors' optional arguments.
        /// </summary>
        internal bool IsOffersWebView { get => isOffersWebView; set => isOffersWebView = value; }
        internal bool ShowBottomNavigation { get => showBottomNavigation; set => showBottomNavigation = value; }

        public WebViewParameter()
        {
        }

        /// <summary>
        /// IsLocalAsset stays false and LocalAssetType keeps its default on this path, so only Url
        /// identifies the page.
        /// </summary>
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
            IsLocalAsset = localAssetType != LocalAssetType.None;
            IsPdf = isPdf;
            IsOffersWebView = isOffersWebView;
            ShowBottomNavigation = showBottomNav;
        }   
    }
}
