/*
 * Shows a web page or a bundled file in a WebView with a WebViewNavigationBar, as a generic base
 * for web screens. A subclass picks when content loads through three init-only flags, read in
 * CreateView, ViewWillAppear and ViewDidAppear. Each load may clear cookies first, as
 * ViewModel.ClearExistingCookie decides, and then requests either a bundled resource or a URL. The
 * WebView's load events drive the bar's spinner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using UIKit;
using WebKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// TViewModel must supply the properties that LoadWebViewContent reads: IsLocalAsset,
    /// BundledContentFilename, BundledContentSubdirectory, WebViewUrl and ClearExistingCookie.
    /// </summary>
    public class BaseWebViewController<TViewModel> : PushedNavigationViewController<TViewModel> where TViewModel: class, MvvmCross.ViewModels.IMvxViewModel, IBaseViewModel, IBaseWebViewModel
    {
        /// <summary>
        /// False until the first ShowLoading call, which brings the web view to the front instead
        /// of starting the spinner.
        /// </summary>
        private bool _isWebViewBroughtToFront;
        private readonly bool _enableWkWebsiteDataStoreIsSupported = false;
        private readonly bool _enableWkWebsiteDataClearing = false;

        /// <summary>
        /// These are init-only, so a subclass sets them at construction. Each true flag triggers
        /// its own load, so setting two of them loads the content twice.
        /// </summary>
        protected bool LoadWebViewContentOnCreateView { get; init; }
        protected bool LoadWebViewContentOnViewWillAppear { get; init; }
        protected bool LoadWebViewContentOnViewDidAppear { get; init; }

        protected WebView WebView;
        private WebViewNavigationBar _webViewNavigationBar;
        private bool HasStartedWebPageLoad;

        /// <summary>
        /// Write-only: true shows the bar's NavigationBar and false hides it. Set it only after
        /// CreateView has created _webViewNavigationBar.
        /// </summary>
        public bool ShowBottomNavigation { set => _webViewNavigationBar.NavigationBar.Hidden = value == false; }

        protected override bool ScreenDisplaysLiveChatIcon { get; } = false;

        public sealed override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        protected override void CreateView()
        {
            base.CreateView();
            WebView = new WebView
            {
                Tag = 1
            };
            WebView.UserInteractionEnabled = true;
            WebView.LoadStarted += OnWebViewLoadStarted;
            WebView.LoadFinished += OnWebViewLoadFinished;
            // The web view is added before the navigation bar, so the bar is drawn above it until
            // the first ShowLoading brings the web view forward.
            View.Add(WebView);

            _webViewNavigationBar = new WebViewNavigationBar(WebView);
            View.Add(_webViewNavigationBar);

            // Loading here runs once per view instance, once the web view exists. The
            // ViewWillAppear and ViewDidAppear flags reload on every appearance instead.
            if (this.LoadWebViewContentOnCreateView)
            {
                LoadWebViewContent();
            }
        }

        /// <summary>
        /// Optionally clears stored cookies, then loads through the local OnStart, which runs only
        /// after clearing has finished. In the data-store route, that point is inside the removal
        /// callback.
        /// </summary>
        private void LoadWebViewContent(bool isCookieClearingEnabled)
        {
            if (isCookieClearingEnabled)
            {
                // The data-store route needs both readonly flags to be true; otherwise every
                // cookie in NSHttpCookieStorage.SharedStorage is deleted before loading.
                var enableWkWebsiteDataClearing = _enableWkWebsiteDataStoreIsSupported && _enableWkWebsiteDataClearing;
                if (enableWkWebsiteDataClearing)
                {
                    //clear cookies and remote data of these types in all domains
                    var websiteDataTypes = WKWebsiteDataStore.AllWebsiteDataTypes;

                    WebView.Configuration.WebsiteDataStore.FetchDataRecordsOfTypes(websiteDataTypes, data =>
                    {
                        var dataRecords = NSArray.FromArray<WKWebsiteDataRecord>(data);

                        WebView.Configuration.WebsiteDataStore.RemoveDataOfTypes(websiteDataTypes, dataRecords, () => OnStart());
                    });
                }
                else
                {
                    //Gets all cookies from NSHTTPCookieStorage and removes them
                    NSHttpCookieStorage storage = NSHttpCookieStorage.SharedStorage;

                    foreach (NSHttpCookie cookie in storage.Cookies)
                    {
                        storage.DeleteCookie(cookie);
                    }
                    OnStart();
                }
            }
            else
            {
                OnStart();
            }

            void OnStart()
            {
                // A local asset is found in the main bundle by file name and subdirectory, with no
                // extension argument. Otherwise WebViewUrl passes through CommonFunctions.UrlEx
                // and becomes an NSUrl.
                var request = ViewModel.IsLocalAsset
                            ? new NSUrlRequest(NSBundle.MainBundle.GetUrlForResource(ViewModel.BundledContentFilename, null, ViewModel.BundledContentSubdirectory))
                            :  new NSUrlRequest(new NSUrl(CommonFunctions.UrlEx(ViewModel.WebViewUrl)));

                WebView.LoadRequest(request);
            }
        }

        /// <summary>
        /// Determine LoadWebViewContent(true) or LoadWebViewContent(false)
        /// </summary>
        private void LoadWebViewContent()
        {
            LoadWebViewContent(ViewModel.ClearExistingCookie);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            if (this.LoadWebViewContentOnViewWillAppear)
            {
                LoadWebViewContent();
            }
        }

        public sealed override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            if (this.LoadWebViewContentOnViewDidAppear)
            {
                LoadWebViewContent();
            }
        }

        public override void ViewWillDisappear(bool animated)
        {
            HideLoading();
            base.ViewWillDisappear(animated);

        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Required for Event Handler method.")]
        private void OnWebViewLoadStarted(object sender, EventArgs e) => OnWebViewLoadStarted();

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Required for Event Handler method.")]
        private void OnWebViewLoadFinished(object sender, EventArgs e) => OnWebViewLoadFinished();

        [SuppressMessage("ReSharper", "UnusedParameter.Local", Justification = "Required for Event Handler method.")]
        private void OnJavaScriptEvaluationResult(NSObject result, NSError error) { /* NOTE: Intentionally Blank. */ }

        protected void OnWebViewLoadStarted()
        {
            HasStartedWebPageLoad = true;
            ShowLoading();
        }

        /// <summary>
        /// Virtual: an override that skips base must stop the spinner itself.
        /// </summary>
        protected virtual void OnWebViewLoadFinished()
        {
            HideLoading();
        }

        /// <summary>
        /// The result and any error go to OnJavaScriptEvaluationResult, which ignores both, so
        /// callers learn nothing of the outcome.
        /// </summary>
        protected void ExecuteJavaScriptInWebView(string jsCode)
        {
            WebView.EvaluateJavaScript(jsCode, OnJavaScriptEvaluationResult);
        }

        /// <summary>
        /// The first call only brings the web view to the front and returns; later calls start the
        /// spinner. Example: with a load on each appearance, the first page load shows no spinner
        /// and the second one does.
        /// </summary>
        protected void ShowLoading()
        {
            if (_isWebViewBroughtToFront == false)
            {
                _isWebViewBroughtToFront = true;
                View.BringSubviewToFront(WebView);
                return;
            }
            _webViewNavigationBar.LoadingSpinner.StartAnimating();
        }

        protected void HideLoading()
        {
            _webViewNavigationBar.LoadingSpinner.StopAnimating();
        }
    }
}
