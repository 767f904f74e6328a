// Stand-in for the iOS SDK (Xamarin.iOS WebKit), headless: a web view that loads nothing. A
// request prints one line naming the page, then the navigation delegate hears that the page
// started and finished loading.
using System;
using System.Linq;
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
            MainLoop.Post(() => completionHandler?.Invoke(new NSArray()));
        }

        public void RemoveDataOfTypes(NSSet<NSString> dataTypes, WKWebsiteDataRecord[] dataRecords, Action completionHandler)
        {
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

        public virtual string Title { get; private set; }

        public virtual bool IsLoading { get; private set; }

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
            return Load(baseUrl ?? new NSUrl("about:blank"));
        }

        public virtual WKNavigation LoadFileUrl(NSUrl url, NSUrl readAccessUrl)
        {
            return Load(url);
        }

        WKNavigation Load(NSUrl url)
        {
            var navigation = new WKNavigation();
            Url = url;
            IsLoading = true;
            Device.Announce("web view shows " + url);
            var target = (NSObject)NavigationDelegate;
            MainLoop.Post(() =>
            {
                (target as WKNavigationDelegate)?.DidStartProvisionalNavigation(this, navigation);
                if (!(target is WKNavigationDelegate))
                {
                    new Selector("webView:didStartProvisionalNavigation:").FindMethod(target)?.Invoke(target, new object[] { this, navigation });
                }
                IsLoading = false;
                (target as WKNavigationDelegate)?.DidFinishNavigation(this, navigation);
                if (!(target is WKNavigationDelegate))
                {
                    new Selector("webView:didFinishNavigation:").FindMethod(target)?.Invoke(target, new object[] { this, navigation });
                }
            });
            return navigation;
        }

        public virtual WKNavigation Reload()
        {
            return Load(Url);
        }

        public virtual void StopLoading()
        {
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
            MainLoop.Post(() => completionHandler?.Invoke(null, null));
        }
    }
}
