/*
 * Gives cancel-alert screens the same web content settings as the plain web base. Prepare copies
 * the title, URL, PDF and local-asset flags, asset type, offers flag and bottom-navigation
 * visibility from the parameter. The title is taken from that parameter rather than from a
 * localization resource, and GetBearerToken returns the stored access token, or null when none is
 * saved.
 */
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class CancelAlertWebViewModel<TWebViewParameter> : 
        CancelAlertViewModel<TWebViewParameter>,
        IBaseWebViewModel
        where TWebViewParameter : WebViewParameter
    {
        #region Backing Fields

        bool _showBottomNavigation;
        string _title;

        #endregion Backing Fields

        #region Properties

        public string WebViewUrl { get; private set; }

        public bool IsPdf { get; private set; }

        public bool IsLocalAsset { get; private set; }

        public bool IsOffersWebView { get; private set; }

        public bool ShowBottomNavigation
        {
            get => _showBottomNavigation;
            set => SetProperty(ref _showBottomNavigation, value);
        }

        public string GetBearerToken() => Xamarin.Essentials.Preferences.Get(PrisaLix.Mobile.Api.Constants.PreferenceKeys.AccessToken, null);

        public LocalAssetType LocalAssetType { get; private set; }

        #endregion Properties

        /// <summary>
        /// Sealed here, so subclasses cannot replace the title from the parameter; it is null until
        /// Prepare has run.
        /// </summary>
        public sealed override string Title => _title;

        protected sealed override string TitleLocalizationResource => string.Empty;

        #region Lifecycle

        /// <summary>
        /// Only ShowBottomNavigation raises PropertyChanged; the other values are plain properties.
        /// </summary>
        public override void Prepare(TWebViewParameter parameter)
        {
            _title = parameter.Title;
            WebViewUrl = parameter.Url;
            ShowBottomNavigation = parameter.ShowBottomNavigation;
            IsPdf = parameter.IsPdf;
            IsLocalAsset = parameter.IsLocalAsset;
            LocalAssetType = parameter.LocalAssetType;
            IsOffersWebView = parameter.IsOffersWebView;
        }

        #endregion Lifecycle
    }
}
