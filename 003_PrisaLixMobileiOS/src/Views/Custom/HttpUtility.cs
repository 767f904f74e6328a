using Foundation;
using WebKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public static class HttpUtility
    {
        /// <summary>
        /// The address the web view is at now, after any redirect; null while it has none.
        /// </summary>
        public static NSUrl NormalizedResponseUrl(WKWebView webView)
        {
            return webView?.Url;
        }
    }
}
