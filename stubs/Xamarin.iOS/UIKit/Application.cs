// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: the application, its delegate, windows,
// touches and events, and the keyboard notifications. UIApplication.Main starts the device (see
// Device/Device.cs); a URL opened by the app prints one line naming it.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    /// <summary>
    /// Keeps the running app's state: the shared application with its ordered windows, the
    /// delegate's callbacks and the keyboard's shown flag. MakeKeyAndVisible moves its window to
    /// the end of the list and makes it KeyWindow. Touches reach a view only through SendEvent,
    /// which runs the delivery action of each ended touch. The keyboard's Show and Hide post their
    /// pair of notifications only when its state changes.
    /// </summary>
    public class UIApplication : UIResponder
    {
        readonly List<UIWindow> _windows = new List<UIWindow>();
        NSData _deviceToken;

        public UIApplication()
        {
        }

        public UIApplication(IntPtr handle)
            : base(handle)
        {
        }

        protected UIApplication(NSObjectFlag t)
            : base(t)
        {
        }

        static UIApplication _shared;

        /// <summary>
        /// The application that UIApplication.Main made; before it runs, a plain one.
        /// </summary>
        public static UIApplication SharedApplication
        {
            get => _shared ??= new UIApplication();
            internal set => _shared = value;
        }

        public static NSString LaunchOptionsUrlKey { get; } = new NSString("UIApplicationLaunchOptionsURLKey");

        public static NSString LaunchOptionsRemoteNotificationKey { get; } = new NSString("UIApplicationLaunchOptionsRemoteNotificationKey");

        public static NSString DidBecomeActiveNotification { get; } = new NSString("UIApplicationDidBecomeActiveNotification");

        public static NSString WillResignActiveNotification { get; } = new NSString("UIApplicationWillResignActiveNotification");

        public static NSString DidEnterBackgroundNotification { get; } = new NSString("UIApplicationDidEnterBackgroundNotification");

        public static NSString WillEnterForegroundNotification { get; } = new NSString("UIApplicationWillEnterForegroundNotification");

        public static NSString WillTerminateNotification { get; } = new NSString("UIApplicationWillTerminateNotification");

        public static double BackgroundFetchIntervalMinimum => 0;

        /// <summary>
        /// Starts the device: creates the application (principal class) and its delegate,
        /// launches, then runs the main loop on this thread, reading touches from standard input,
        /// until the input ends.
        /// </summary>
        public static void Main(string[] args, Type principalClass, Type delegateClass)
        {
            Device.Run(args, principalClass, delegateClass);
        }

        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            Main(args, principalClassName == null ? null : new ObjCRuntime.Class(principalClassName).Type, delegateClassName == null ? null : new ObjCRuntime.Class(delegateClassName).Type);
        }

        public static void Main(string[] args)
        {
            Main(args, (Type)null, null);
        }

        /// <summary>
        /// Checks nothing here, where Xamarin.iOS throws UIKitThreadAccessException off the main
        /// thread when its check is on.
        /// </summary>
        public static void EnsureUIThread()
        {
        }

        public virtual IUIApplicationDelegate Delegate { get; set; }

        public virtual UIApplicationState ApplicationState { get; internal set; } = UIApplicationState.Inactive;

        public virtual nint ApplicationIconBadgeNumber { get; set; }

        public virtual bool IdleTimerDisabled { get; set; }

        public virtual bool NetworkActivityIndicatorVisible { get; set; }

        public virtual UIStatusBarStyle StatusBarStyle { get; set; }

        public virtual bool StatusBarHidden { get; set; }

        /// <summary>
        /// Always 44 points tall here, whatever the screen, where iOS gives the status bar a height
        /// that depends on the device.
        /// </summary>
        public virtual CGRect StatusBarFrame => new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 44);

        public virtual bool IsRegisteredForRemoteNotifications { get; private set; }

        public virtual UIWindow KeyWindow => _windows.LastOrDefault(w => w.IsKeyWindow);

        public virtual UIWindow[] Windows => _windows.ToArray();

        public virtual double BackgroundTimeRemaining => double.MaxValue;

        internal void AddWindow(UIWindow window)
        {
            if (!_windows.Contains(window))
            {
                _windows.Add(window);
            }
        }

        internal void RemoveWindow(UIWindow window)
        {
            _windows.Remove(window);
        }

        public virtual void SetStatusBarStyle(UIStatusBarStyle statusBarStyle, bool animated)
        {
            StatusBarStyle = statusBarStyle;
        }

        public virtual void SetStatusBarHidden(bool hidden, bool animated)
        {
            StatusBarHidden = hidden;
        }

        /// <summary>
        /// Registers with the push service: the delegate gets the app's device token, made here
        /// on the first registration and the same on every later one.
        /// </summary>
        public virtual void RegisterForRemoteNotifications()
        {
            IsRegisteredForRemoteNotifications = true;
            // The token is a Guid's 16 random bytes kept for the application's life, not one
            // issued by the push service.
            var token = _deviceToken ??= NSData.FromArray(Guid.NewGuid().ToByteArray());
            MainLoop.Post(() => (Delegate as UIApplicationDelegate)?.RegisteredForRemoteNotifications(this, token));
        }

        public virtual void UnregisterForRemoteNotifications()
        {
            IsRegisteredForRemoteNotifications = false;
        }

        public virtual void RegisterUserNotificationSettings(UIUserNotificationSettings notificationSettings)
        {
        }

        public virtual void SetMinimumBackgroundFetchInterval(double minimumBackgroundFetchInterval)
        {
        }

        public virtual nint BeginBackgroundTask(Action backgroundTimeExpired)
        {
            // Every task gets 1 here and its expiration handler never runs, unlike iOS, which
            // gives each task its own identifier.
            return 1;
        }

        public virtual nint BeginBackgroundTask(string taskName, Action expirationHandler)
        {
            return 1;
        }

        public virtual void EndBackgroundTask(nint taskId)
        {
        }

        public virtual bool CanOpenUrl(NSUrl url)
        {
            // Any URL with a scheme passes here, where iOS also asks whether an installed app
            // handles that scheme.
            return url != null && !string.IsNullOrEmpty(url.Scheme);
        }

        /// <summary>
        /// Nothing to open here: prints one line naming the URL.
        /// </summary>
        public virtual bool OpenUrl(NSUrl url)
        {
            if (!CanOpenUrl(url))
            {
                return false;
            }
            Device.Announce("opened " + url.AbsoluteString);
            return true;
        }

        public virtual void OpenUrl(NSUrl url, NSDictionary options, Action<bool> completion)
        {
            var opened = OpenUrl(url);
            if (completion != null)
            {
                MainLoop.Post(() => completion(opened));
            }
        }

        public virtual void OpenUrl(NSUrl url, UIApplicationOpenUrlOptions options, Action<bool> completion)
        {
            OpenUrl(url, (NSDictionary)null, completion);
        }

        /// <summary>
        /// Delivers an event: each touch that ends on a view touches it (taps its control, row,
        /// gesture recognizer or bar item).
        /// </summary>
        public virtual void SendEvent(UIEvent uievent)
        {
            if (uievent?.Type != UIEventType.Touches)
            {
                return;
            }
            foreach (var touch in uievent.AllTouches.ToArray<UITouch>())
            {
                if (touch.Phase == UITouchPhase.Ended)
                {
                    touch.Deliver();
                }
            }
        }

        public virtual bool SendAction(ObjCRuntime.Selector action, NSObject target, NSObject sender, UIEvent forEvent)
        {
            if (target == null && action.Name == "resignFirstResponder")
            {
                return FirstResponder?.ResignFirstResponder() ?? false;
            }
            return action.Send(target ?? FirstResponder, sender);
        }
    }

    public delegate void UIApplicationRestorationHandler(NSObject[] uiApplicationRestorationHandler);

    public class UIApplicationOpenUrlOptions
    {
    }

    public class UIUserNotificationSettings : NSObject
    {
    }

    public interface IUIApplicationDelegate
    {
    }

    public class UIApplicationDelegate : UIResponder, IUIApplicationDelegate
    {
        UIWindow _window;

        public UIApplicationDelegate()
        {
        }

        public UIApplicationDelegate(IntPtr handle)
            : base(handle)
        {
        }

        protected UIApplicationDelegate(NSObjectFlag t)
            : base(t)
        {
        }

        public virtual UIWindow Window
        {
            get => _window ?? UIApplication.SharedApplication?.KeyWindow;
            set => _window = value;
        }

        public virtual bool WillFinishLaunching(UIApplication application, NSDictionary launchOptions) => true;

        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;

        public virtual void FinishedLaunching(UIApplication application)
        {
        }

        public virtual void OnActivated(UIApplication application)
        {
        }

        public virtual void OnResignActivation(UIApplication application)
        {
        }

        public virtual void DidEnterBackground(UIApplication application)
        {
        }

        public virtual void WillEnterForeground(UIApplication application)
        {
        }

        public virtual void WillTerminate(UIApplication application)
        {
        }

        public virtual void ReceiveMemoryWarning(UIApplication application)
        {
        }

        public virtual void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken)
        {
        }

        public virtual void FailedToRegisterForRemoteNotifications(UIApplication application, NSError error)
        {
        }

        public virtual void ReceivedRemoteNotification(UIApplication application, NSDictionary userInfo)
        {
        }

        public virtual void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
        {
        }

        public virtual void PerformFetch(UIApplication application, Action<UIBackgroundFetchResult> completionHandler)
        {
        }

        public virtual bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options) => false;

        public virtual bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler) => false;

        public virtual UIInterfaceOrientationMask GetSupportedInterfaceOrientations(UIApplication application, UIWindow forWindow) => UIInterfaceOrientationMask.Portrait;
    }

    public class UIWindow : UIView
    {
        UIViewController _root;

        public UIWindow()
            : this(UIScreen.MainScreen.Bounds)
        {
        }

        public UIWindow(CGRect frame)
            : base(frame)
        {
        }

        public UIWindow(IntPtr handle)
            : base(handle)
        {
        }

        public virtual nfloat WindowLevel { get; set; } = UIWindowLevel.Normal;

        public virtual bool IsKeyWindow { get; private set; }

        public virtual UIScreen Screen { get; set; } = UIScreen.MainScreen;

        public virtual UIViewController RootViewController
        {
            get => _root;
            set
            {
                if (_root == value)
                {
                    return;
                }
                var old = _root;
                var onScreen = IsKeyWindow && !Hidden;
                value?.LoadViewIfNeeded();
                if (onScreen)
                {
                    old?.BeginAppearance(false, false);
                }
                _root = value;
                if (onScreen)
                {
                    value?.BeginAppearance(true, false);
                    old?.EndAppearance(false, false);
                    value?.EndAppearance(true, false);
                }
            }
        }

        public virtual void MakeKeyAndVisible()
        {
            var app = UIApplication.SharedApplication;
            if (app != null)
            {
                foreach (var other in app.Windows.Where(w => w != this))
                {
                    other.IsKeyWindow = false;
                }
                app.RemoveWindow(this);
                app.AddWindow(this);
            }
            IsKeyWindow = true;
            Hidden = false;
            NotifyMovedToWindow();
            _root?.Appear(true);
        }

        public virtual void MakeKeyWindow()
        {
            MakeKeyAndVisible();
        }

        public virtual void ResignKeyWindow()
        {
            IsKeyWindow = false;
        }
    }

    public class UITouch : NSObject
    {
        internal UITouch(UIView view, UITouchPhase phase, Action deliver)
        {
            View = view;
            Phase = phase;
            _deliver = deliver;
            Window = view?.Window ?? UIApplication.SharedApplication?.KeyWindow;
        }

        readonly Action _deliver;

        public virtual UITouchPhase Phase { get; }

        public virtual UIView View { get; }

        public virtual UIWindow Window { get; }

        /// <summary>
        /// Always 1 here, and LocationInView gives the view's centre, where iOS counts taps and
        /// reports the finger's own point.
        /// </summary>
        public virtual nint TapCount => 1;

        public virtual double Timestamp { get; } = Environment.TickCount64 / 1000.0;

        public virtual CGPoint LocationInView(UIView view)
        {
            return View == null ? CGPoint.Empty : View.ConvertPointToView(new CGPoint(View.Bounds.GetMidX(), View.Bounds.GetMidY()), view);
        }

        internal void Deliver()
        {
            _deliver?.Invoke();
        }
    }

    public class UIEvent : NSObject
    {
        readonly NSSet _touches;

        internal UIEvent(params UITouch[] touches)
        {
            _touches = new NSSet(touches);
        }

        public virtual UIEventType Type => UIEventType.Touches;

        public virtual NSSet AllTouches => _touches;

        public virtual double Timestamp { get; } = Environment.TickCount64 / 1000.0;
    }

    public class UIKeyboardEventArgs : NSNotificationEventArgs
    {
        public UIKeyboardEventArgs(NSNotification notification)
            : base(notification)
        {
        }

        public CGRect FrameBegin => Keyboard.Frame(false);

        /// <summary>
        /// The keyboard here is a fixed 336 points high at the screen's bottom, and its animation
        /// is always 0.25 s ease-in-out. Its notifications carry no user info, so
        /// FrameEndUserInfoKey finds nothing, whereas iOS sizes the keyboard per device and sends
        /// its frames in user info.
        /// </summary>
        public CGRect FrameEnd => Keyboard.Frame(Notification.Name == UIKeyboard.WillShowNotification || Notification.Name == UIKeyboard.DidShowNotification);

        public double AnimationDuration => 0.25;

        public UIViewAnimationCurve AnimationCurve => UIViewAnimationCurve.EaseInOut;

        static class Keyboard
        {
            public static CGRect Frame(bool shown)
            {
                var screen = UIScreen.MainScreen.Bounds;
                return new CGRect(0, shown ? screen.Height - 336 : screen.Height, screen.Width, 336);
            }
        }
    }

    public enum UIViewAnimationCurve { EaseInOut, EaseIn, EaseOut, Linear }

    /// <summary>
    /// The on-screen keyboard: it shows when a text field or view begins editing and hides when
    /// it ends, posting the keyboard notifications.
    /// </summary>
    public static class UIKeyboard
    {
        public static readonly string WillShowNotification = "UIKeyboardWillShowNotification";

        public static readonly string DidShowNotification = "UIKeyboardDidShowNotification";

        public static readonly string WillHideNotification = "UIKeyboardWillHideNotification";

        public static readonly string DidHideNotification = "UIKeyboardDidHideNotification";

        public static readonly string FrameEndUserInfoKey = "UIKeyboardFrameEndUserInfoKey";

        static bool _shown;

        internal static void Show(UIResponder responder)
        {
            if (_shown)
            {
                return;
            }
            _shown = true;
            NSNotificationCenter.DefaultCenter.PostNotificationName(WillShowNotification, null);
            NSNotificationCenter.DefaultCenter.PostNotificationName(DidShowNotification, null);
        }

        internal static void Hide(UIResponder responder)
        {
            if (!_shown)
            {
                return;
            }
            _shown = false;
            NSNotificationCenter.DefaultCenter.PostNotificationName(WillHideNotification, null);
            NSNotificationCenter.DefaultCenter.PostNotificationName(DidHideNotification, null);
        }

        public static class Notifications
        {
            static NSObject Observe(string name, EventHandler<UIKeyboardEventArgs> handler)
            {
                return NSNotificationCenter.DefaultCenter.AddObserver(name, n => handler(null, new UIKeyboardEventArgs(n)));
            }

            public static NSObject ObserveWillShow(EventHandler<UIKeyboardEventArgs> handler) => Observe(WillShowNotification, handler);

            public static NSObject ObserveDidShow(EventHandler<UIKeyboardEventArgs> handler) => Observe(DidShowNotification, handler);

            public static NSObject ObserveWillHide(EventHandler<UIKeyboardEventArgs> handler) => Observe(WillHideNotification, handler);

            public static NSObject ObserveDidHide(EventHandler<UIKeyboardEventArgs> handler) => Observe(DidHideNotification, handler);
        }
    }
}
