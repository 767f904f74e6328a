// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: the older web view and the document
// interaction controller. A page loaded prints one line naming it.
using System;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIWebErrorArgs : EventArgs
    {
        public UIWebErrorArgs(NSError error)
        {
            Error = error;
        }

        public NSError Error { get; }
    }

    public class UIWebView : UIView
    {
        public UIWebView()
        {
        }

        public UIWebView(CGRect frame)
            : base(frame)
        {
        }

        public virtual NSUrlRequest Request { get; private set; }

        public virtual bool ScalesPageToFit { get; set; }

        public virtual bool IsLoading { get; private set; }

        public virtual UIScrollView ScrollView { get; } = new UIScrollView();

        public event EventHandler LoadStarted;

        public event EventHandler LoadFinished;

        public event EventHandler<UIWebErrorArgs> LoadError;

        public virtual void LoadRequest(NSUrlRequest r)
        {
            Request = r;
            IsLoading = true;
            Device.Announce("web view shows " + r?.Url);
            MainLoop.Post(() =>
            {
                LoadStarted?.Invoke(this, EventArgs.Empty);
                IsLoading = false;
                LoadFinished?.Invoke(this, EventArgs.Empty);
            });
        }

        public virtual void LoadHtmlString(string s, NSUrl baseUrl)
        {
            // The HTML string is ignored: only the base URL, or about:blank, is loaded, while
            // UIKit renders the markup.
            LoadRequest(new NSUrlRequest(baseUrl ?? new NSUrl("about:blank")));
        }

        public virtual void StopLoading()
        {
            IsLoading = false;
        }

        public virtual string EvaluateJavascript(string script)
        {
            // Runs no script and always returns an empty string, whereas UIWebView returns the
            // script's result.
            return string.Empty;
        }
    }

    public interface IUIDocumentInteractionControllerDelegate
    {
    }

    public class UIDocumentInteractionControllerDelegate : NSObject, IUIDocumentInteractionControllerDelegate
    {
        public virtual UIViewController ViewControllerForPreview(UIDocumentInteractionController controller) => null;

        public virtual void DidEndPreview(UIDocumentInteractionController controller)
        {
        }
    }

    public class UIDocumentInteractionController : NSObject
    {
        public static UIDocumentInteractionController FromUrl(NSUrl url)
        {
            return new UIDocumentInteractionController { Url = url };
        }

        public virtual NSUrl Url { get; set; }

        public virtual string Name { get; set; }

        public virtual string Uti { get; set; }

        public virtual IUIDocumentInteractionControllerDelegate Delegate { get; set; }

        public virtual bool PresentPreview(bool animated)
        {
            Device.Announce("document viewer shows " + Url);
            return true;
        }

        public virtual bool PresentOpenInMenu(CGRect rect, UIView inView, bool animated)
        {
            Device.Announce("open-in menu for " + Url);
            return true;
        }
    }
}
