/*
 * Shows the customer refund portal in the base web view controller and passes redirect URLs to the
 * view model. The WebViewUrl binding sets LoadRequest, which loads the page. While the screen is
 * visible, redirects reported by WebView go to OnWebViewRedirect, which parses them and runs
 * HandleRedirectCommand.
 */
using System;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Utilities;
using MvvmCross.Binding.BindingContext;
using Serilog;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class CustomerRefundsWebViewController : BaseWebViewController<CustomerRefundsWebViewModel>
    {
        private string _loadRequest;

        /// <summary>
        /// The address of the refund portal; setting it loads that page in the web view.
        /// </summary>
        public string LoadRequest
        {
            get => _loadRequest;
            set
            {
                _loadRequest = value;
                // Every assignment starts a new load, even when the address hasn't changed.
                WebView.LoadRequest(new NSUrlRequest(new NSUrl(value)));
            }
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<CustomerRefundsWebViewController, CustomerRefundsWebViewModel>();
            set.Bind(this).For(x => x.LoadRequest).To(vm => vm.WebViewUrl);
            set.Apply();

            Appearance.Title.Apply(NavigationItem);
        }

        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // The handler is subscribed on appear and removed on disappear, so redirects are
            // handled only while the screen is visible and the handler isn't added twice across
            // visits.
            WebView.DidReceiveRedirect += OnWebViewRedirect;
        }

        public sealed override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
            WebView.DidReceiveRedirect -= OnWebViewRedirect;
        }

        private void OnWebViewRedirect(object sender, NSUrl redirectUrl)
        {
            try
            {
                // Parsing through Uri makes any string that isn't an absolute URI throw and land
                // in the catch, so the command only receives parseable addresses. An unset command
                // is skipped by the null-conditional.
                var uri = new Uri(redirectUrl.AbsoluteString);
                ViewModel.HandleRedirectCommand?.Execute(uri.ToString());
            }
            catch (Exception ex)
            {
                // Failures from parsing or from the command are logged together with the redirect
                // address instead of being rethrown.
                Log.Error(ex, $"Error redirecting {ViewsDocument.CustomerRefunds} to deeplink {redirectUrl.AbsoluteString}");
            }
        }
    }
}
