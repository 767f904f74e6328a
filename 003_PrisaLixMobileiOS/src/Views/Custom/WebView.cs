/*
 * Wraps WKWebView as its own navigation delegate, turning the redirect, navigation-start and
 * navigation-finish callbacks into .NET events and writing each to debug output.
 */
using System;
using WebKit;
using Foundation;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class WebView : WKWebView, IWKNavigationDelegate, IWKUIDelegate
    {
        public event EventHandler LoadStarted;

        public event EventHandler LoadFinished;

        public event EventHandler<NSUrl> DidReceiveRedirect;

        public WebView()
        {
            // Without this, WebKit never calls the exported callbacks below.
            NavigationDelegate = this;
        }

        [Export("webView:didReceiveServerRedirectForProvisionalNavigation:")]
        public void DidReceiveServerRedirectForProvisionalNavigation(WKWebView webView, WKNavigation navigation)
        {
            // The URL may be null; the log then shows a placeholder, and subscribers still receive
            // the null.
            var url = HttpUtility.NormalizedResponseUrl(webView);
            System.Diagnostics.Debug.WriteLine($"DidReceiveServerRedirectForProvisionalNavigation\t{(url != null ? url : "URL UNAVAILABLE")}");
            // Each event's sender is the calling web view that WebKit passes in.
            DidReceiveRedirect?.Invoke(webView, url);
        }

        [Export("webView:didStartProvisionalNavigation:")]
        public void DidStartProvisionalNavigation(WKWebView webView, WKNavigation navigation)
        {
            System.Diagnostics.Debug.WriteLine($"DidStartProvisionalNavigation");
            if (LoadStarted != null)
                LoadStarted(webView, EventArgs.Empty);
        }

        [Export("webView:didFinishNavigation:")]
        public void DidFinishNavigation(WKWebView webView, WKNavigation navigation)
        {
            System.Diagnostics.Debug.WriteLine($"DidFinishNavigation");
            if (LoadFinished != null)
                LoadFinished(webView, EventArgs.Empty);
        }
    }
}
