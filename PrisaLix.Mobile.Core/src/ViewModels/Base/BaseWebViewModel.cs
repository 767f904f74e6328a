/*
 * Base for screens that show a web page, PDF or local asset. Prepare copies every display setting
 * from the navigation parameter into properties that the view reads, and the title comes from that
 * parameter instead of a localization resource. GetBearerToken reads the stored access token from
 * device preferences on each call and returns null when none is saved.
 */
using MvvmCross;
using MvvmCross.Plugin.Color;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class BaseWebViewModel<TParameter> :
        BaseViewModel<TParameter>,
        IBaseWebViewModel
        where TParameter : WebViewParameter
    {
        #region Backing Fields

        string _title;
        bool _showBottomNavigation;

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
        /// Returns the title captured in Prepare, so it is null until Prepare has run.
        /// </summary>
        public override string Title => _title;

        /// <summary>
        /// Sealed as empty because the title of these screens comes only from the parameter.
        /// </summary>
        protected sealed override string TitleLocalizationResource => string.Empty;

        #region Lifecycle

        /// <summary>
        /// Every web property is set only here, so this must run before the view reads them, and a
        /// null parameter throws at the first line. Only ShowBottomNavigation raises
        /// PropertyChanged; the rest are plain properties.
        /// </summary>
        public override void Prepare(TParameter parameter)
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
