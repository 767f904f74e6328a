// Stand-in for the iOS SDK (Xamarin.iOS WebKit), headless: a web view that fetches http(s) pages
// and keeps their text and links (a tapped link loads its page); other addresses load nothing. A
// request prints one line naming the page, then the navigation delegate hears that the page
// started loading, each server redirect (the web view's URL is then the redirect's target; a
// target that is not http(s) is not loaded), and that it finished.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace WebKit
{
    public class WKNavigation : NSObject
    {
    }

    public interface IWKNavigationDelegate
    {
    }

    public interface IWKUIDelegate
    {
    }

    public interface IWKScriptMessageHandler
    {
    }

    public class WKNavigationDelegate : NSObject, IWKNavigationDelegate
    {
        public virtual void DidStartProvisionalNavigation(WKWebView webView, WKNavigation navigation)
        {
        }

        public virtual void DidReceiveServerRedirectForProvisionalNavigation(WKWebView webView, WKNavigation navigation)
        {
        }

        public virtual void DidFinishNavigation(WKWebView webView, WKNavigation navigation)
        {
        }

        public virtual void DidFailNavigation(WKWebView webView, WKNavigation navigation, NSError error)
        {
        }
    }

    public class WKScriptMessage : NSObject
    {
        public NSObject Body { get; set; }

        public string Name { get; set; }
    }

    public class WKUserContentController : NSObject
    {
        public void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name)
        {
        }

        public void RemoveScriptMessageHandler(string name)
        {
        }
    }

    public class WKWebsiteDataRecord : NSObject
    {
        public string DisplayName { get; set; }
    }

    public class WKWebsiteDataStore : NSObject
    {
        public static NSSet<NSString> AllWebsiteDataTypes { get; } = new NSSet<NSString>(new NSString("WKWebsiteDataTypeCookies"), new NSString("WKWebsiteDataTypeLocalStorage"));

        public static WKWebsiteDataStore DefaultDataStore { get; } = new WKWebsiteDataStore();

        public void FetchDataRecordsOfTypes(NSSet<NSString> dataTypes, Action<NSArray> completionHandler)
        {
            // The list is always empty here, even while cookies are stored.
            MainLoop.Post(() => completionHandler?.Invoke(new NSArray()));
        }

        public void RemoveDataOfTypes(NSSet<NSString> dataTypes, WKWebsiteDataRecord[] dataRecords, Action completionHandler)
        {
            // Every shared cookie is deleted, whatever data types or records are named. No other
            // kind of website data is touched.
            NSHttpCookieStorage.SharedStorage.Cookies.ToList().ForEach(NSHttpCookieStorage.SharedStorage.DeleteCookie);
            MainLoop.Post(() => completionHandler?.Invoke());
        }

        public void RemoveDataOfTypes(NSSet<NSString> dataTypes, NSDate modifiedSince, Action completionHandler)
        {
            RemoveDataOfTypes(dataTypes, new WKWebsiteDataRecord[0], completionHandler);
        }
    }

    public class WKPreferences : NSObject
    {
        public bool JavaScriptEnabled { get; set; } = true;

        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
    }

    public class WKWebViewConfiguration : NSObject
    {
        public WKWebsiteDataStore WebsiteDataStore { get; set; } = WKWebsiteDataStore.DefaultDataStore;

        public WKUserContentController UserContentController { get; set; } = new WKUserContentController();

        public WKPreferences Preferences { get; set; } = new WKPreferences();
    }

    public delegate void WKJavascriptEvaluationResult(NSObject result, NSError error);

    public class WKWebView : UIView
    {
        public WKWebView()
            : this(CGRect.Empty, null)
        {
        }

        public WKWebView(CGRect frame, WKWebViewConfiguration configuration)
            : base(frame)
        {
            Configuration = configuration ?? new WKWebViewConfiguration();
        }

        public WKWebView(IntPtr handle)
            : base(handle)
        {
            Configuration = new WKWebViewConfiguration();
        }

        public WKWebView(NSCoder coder)
            : base(coder)
        {
            Configuration = new WKWebViewConfiguration();
        }

        public virtual WKWebViewConfiguration Configuration { get; }

        public virtual NSUrl Url { get; private set; }

        /// <summary>
        /// Title is never set in this stub, so it stays null. WKWebView gives the loaded page's
        /// title.
        /// </summary>
        public virtual string Title { get; private set; }

        public virtual bool IsLoading { get; private set; }

        /// <summary>
        /// No history is kept. CanGoBack and CanGoForward stay false, and GoBack and GoForward
        /// return null. WKWebView keeps a back-forward list.
        /// </summary>
        public virtual bool CanGoBack => false;

        public virtual bool CanGoForward => false;

        public virtual double EstimatedProgress => IsLoading ? 0 : 1;

        public virtual IWKNavigationDelegate NavigationDelegate { get; set; }

        public virtual IWKUIDelegate UIDelegate { get; set; }

        public virtual UIScrollView ScrollView { get; } = new UIScrollView();

        public virtual bool AllowsBackForwardNavigationGestures { get; set; }

        public virtual string CustomUserAgent { get; set; }

        public virtual WKNavigation LoadRequest(NSUrlRequest request)
        {
            return Load(request?.Url);
        }

        public virtual WKNavigation LoadHtmlString(string htmlString, NSUrl baseUrl)
        {
            // The HTML given is not shown. The base URL is loaded in its place, and it is fetched
            // if it is http or https. WKWebView renders the string and uses the base only to
            // resolve links.
            return Load(baseUrl ?? new NSUrl("about:blank"));
        }

        public virtual WKNavigation LoadFileUrl(NSUrl url, NSUrl readAccessUrl)
        {
            return Load(url);
        }

        static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        /// <summary>
        /// The text of the page shown (its tags dropped), and its links with their addresses.
        /// </summary>
        internal string PageText { get; private set; }

        internal IReadOnlyList<(string Text, NSUrl Url)> Links { get; private set; } = new (string, NSUrl)[0];

        WKNavigation Load(NSUrl url)
        {
            var navigation = new WKNavigation();
            Url = url;
            IsLoading = true;
            PageText = null;
            Links = new (string, NSUrl)[0];
            Device.Announce("web view shows " + url);
            MainLoop.Post(() =>
            {
                Tell("webView:didStartProvisionalNavigation:", d => d.DidStartProvisionalNavigation(this, navigation), navigation);
                if (url?.Scheme == "http" || url?.Scheme == "https")
                {
                    Fetch(url, navigation);
                }
                else
                {
                    Finish(navigation);
                }
            });
            return navigation;
        }

        /// <summary>
        /// Gets the page, following the server's redirects as WebKit does.
        /// </summary>
        async void Fetch(NSUrl url, WKNavigation navigation)
        {
            try
            {
                // CustomUserAgent is not sent. Each request goes out with the shared client's
                // default headers.
                using (var response = await Client.GetAsync(url.AbsoluteString))
                {
                    var code = (int)response.StatusCode;
                    if (code >= 300 && code < 400 && response.Headers.Location != null)
                    {
                        Url = new Uri(new Uri(url.AbsoluteString), response.Headers.Location);
                        Tell("webView:didReceiveServerRedirectForProvisionalNavigation:", d => d.DidReceiveServerRedirectForProvisionalNavigation(this, navigation), navigation);
                        if (Url.Scheme == "http" || Url.Scheme == "https")
                        {
                            Fetch(Url, navigation);
                            return;
                        }
                        IsLoading = false;
                        return;
                    }
                    var html = await response.Content.ReadAsStringAsync();
                    Links = Regex.Matches(html, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase)
                        .Select(m => (PlainText(m.Groups[2].Value), (NSUrl)new Uri(new Uri(url.AbsoluteString), System.Net.WebUtility.HtmlDecode(m.Groups[1].Value))))
                        .ToList();
                    PageText = PlainText(Regex.Replace(html, "<a\\s.*?</a>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase));
                }
            }
            catch (HttpRequestException e)
            {
                // A failed request finishes like a loaded page, with the error text as the page.
                // No failure callback reaches the navigation delegate, unlike WKWebView.
                PageText = e.Message;
            }
            Finish(navigation);
        }

        static string PlainText(string html)
        {
            return Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " ")), "\\s+", " ").Trim();
        }

        void Finish(WKNavigation navigation)
        {
            IsLoading = false;
            Tell("webView:didFinishNavigation:", d => d.DidFinishNavigation(this, navigation), navigation);
        }

        /// <summary>
        /// Tells the navigation delegate: a WKNavigationDelegate by its method, any other object by
        /// the method exported under the selector.
        /// </summary>
        void Tell(string selector, Action<WKNavigationDelegate> call, WKNavigation navigation)
        {
            var target = (NSObject)NavigationDelegate;
            if (target is WKNavigationDelegate known)
            {
                call(known);
                return;
            }
            new Selector(selector).FindMethod(target)?.Invoke(target, new object[] { this, navigation });
        }

        public virtual WKNavigation Reload()
        {
            return Load(Url);
        }

        public virtual void StopLoading()
        {
            // Only the flag is cleared. A fetch already under way still completes and sends
            // DidFinishNavigation.
            IsLoading = false;
        }

        public virtual WKNavigation GoBack()
        {
            return null;
        }

        public virtual WKNavigation GoForward()
        {
            return null;
        }

        public virtual void EvaluateJavaScript(string javascript, WKJavascriptEvaluationResult completionHandler)
        {
            // The script is not run. The handler gets a null result and no error, unlike
            // WKWebView.
            MainLoop.Post(() => completionHandler?.Invoke(null, null));
        }
    }
}
