using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Extra state a web-view screen needs to load its content.
    /// </summary>
    public interface IBaseWebViewModel : IBaseViewModel
    {
        string WebViewUrl { get; }

        bool IsPdf { get; }

        bool IsLocalAsset { get; }

        bool IsOffersWebView { get; }

        LocalAssetType LocalAssetType { get; }

        bool ShowBottomNavigation { get; set; }

        /// <summary>
        /// A local asset is a page bundled with the app, found by its asset type's name.
        /// </summary>
        string BundledContentFilename => LocalAssetType.ToString();

        string BundledContentSubdirectory => null;

        bool ClearExistingCookie => false;

        /// <summary>
        /// Supplies the bearer token for authenticated web requests.
        /// </summary>
        string GetBearerToken();
    }
}
