// Stand-in for the iOS SDK (Xamarin.iOS UserNotifications), headless: the notification centre
// grants what is asked; a local notification added, or a remote one pushed (the device's
// `push <json>`), is shown (one line printed) when due, while the app is active only if the
// centre's delegate presents it; one the user opens (the device's `tap <its text>`) goes to the
// delegate as the response.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace UserNotifications
{
    [Flags]
    public enum UNAuthorizationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
        CarPlay = 8,
        CriticalAlert = 16,
        ProvidesAppNotificationSettings = 32,
        Provisional = 64,
    }

    [Flags]
    public enum UNNotificationPresentationOptions : ulong
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4,
        List = 8,
        Banner = 16,
    }

    public enum UNAuthorizationStatus
    {
        NotDetermined,
        Denied,
        Authorized,
        Provisional,
        Ephemeral,
    }

    public interface IUNUserNotificationCenterDelegate
    {
    }

    public class UNUserNotificationCenterDelegate : NSObject, IUNUserNotificationCenterDelegate
    {
        public virtual void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
        {
        }

        public virtual void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
        {
        }
    }

    public class UNNotificationContent : NSObject
    {
        /// <summary>
        /// The setters here are public on the base class as well. In iOS only
        /// UNMutableNotificationContent lets these properties be changed.
        /// </summary>
        public virtual string Title { get; set; }

        public virtual string Subtitle { get; set; }

        public virtual string Body { get; set; }

        public virtual NSNumber Badge { get; set; }

        public virtual UNNotificationSound Sound { get; set; }

        public virtual string CategoryIdentifier { get; set; }

        public virtual NSDictionary UserInfo { get; set; } = new NSDictionary();
    }

    public class UNMutableNotificationContent : UNNotificationContent
    {
    }

    public class UNNotificationSound : NSObject
    {
        public static UNNotificationSound Default { get; } = new UNNotificationSound();

        public static UNNotificationSound GetSound(string name)
        {
            // The name is ignored, so every sound made here is alike. In iOS, GetSound names a
            // sound file to play.
            return new UNNotificationSound();
        }
    }

    public class UNNotificationTrigger : NSObject
    {
        public bool Repeats { get; protected set; }
    }

    public class UNTimeIntervalNotificationTrigger : UNNotificationTrigger
    {
        public double TimeInterval { get; private set; }

        public static UNTimeIntervalNotificationTrigger CreateTrigger(double timeInterval, bool repeats)
        {
            // Nothing checks the interval here. iOS rejects an interval that is not positive, and
            // it rejects a repeating trigger under 60 seconds.
            return new UNTimeIntervalNotificationTrigger { TimeInterval = timeInterval, Repeats = repeats };
        }
    }

    public class UNNotificationRequest : NSObject
    {
        public string Identifier { get; private set; }

        public UNNotificationContent Content { get; private set; }

        public UNNotificationTrigger Trigger { get; private set; }

        public static UNNotificationRequest FromIdentifier(string identifier, UNNotificationContent content, UNNotificationTrigger trigger)
        {
            return new UNNotificationRequest { Identifier = identifier, Content = content, Trigger = trigger };
        }
    }

    public class UNNotification : NSObject
    {
        internal UNNotification(UNNotificationRequest request)
        {
            Request = request;
        }

        public UNNotificationRequest Request { get; }

        public NSDate Date { get; } = NSDate.Now;
    }

    public class UNNotificationResponse : NSObject
    {
        internal UNNotificationResponse(UNNotification notification)
        {
            Notification = notification;
        }

        public UNNotification Notification { get; }

        /// <summary>
        /// This is always the default action here. The dismiss action and custom category actions
        /// that iOS can report never occur.
        /// </summary>
        public string ActionIdentifier => "com.apple.UNNotificationDefaultActionIdentifier";
    }

    public class UNNotificationSettings : NSObject
    {
        internal UNNotificationSettings(UNAuthorizationStatus status)
        {
            AuthorizationStatus = status;
        }

        public UNAuthorizationStatus AuthorizationStatus { get; }
    }

    public class UNUserNotificationCenter : NSObject
    {
        readonly List<UNNotificationRequest> _pending = new List<UNNotificationRequest>();
        readonly List<UNNotification> _delivered = new List<UNNotification>();
        UNAuthorizationOptions _granted;

        public static UNUserNotificationCenter Current { get; } = new UNUserNotificationCenter();

        public virtual IUNUserNotificationCenterDelegate Delegate { get; set; }

        public virtual void RequestAuthorization(UNAuthorizationOptions options, Action<bool, NSError> completionHandler)
        {
            _granted |= options;
            MainLoop.Post(() => completionHandler?.Invoke(true, null));
        }

        public virtual void GetNotificationSettings(Action<UNNotificationSettings> completionHandler)
        {
            var settings = new UNNotificationSettings(_granted == 0 ? UNAuthorizationStatus.NotDetermined : UNAuthorizationStatus.Authorized);
            MainLoop.Post(() => completionHandler?.Invoke(settings));
        }

        /// <summary>
        /// Schedules the notification. When it is due and the app is active, the delegate's
        /// will-present callback decides whether it shows; otherwise it shows. Shown, it is
        /// delivered (listed until opened or removed) and prints one line.
        /// </summary>
        public virtual void AddNotificationRequest(UNNotificationRequest request, Action<NSError> completionHandler)
        {
            _pending.RemoveAll(r => r.Identifier == request.Identifier);
            _pending.Add(request);
            // Repeats is never read, so a repeating trigger shows its notification only once here.
            // iOS shows it again after each interval.
            var delay = (request.Trigger as UNTimeIntervalNotificationTrigger)?.TimeInterval ?? 0;
            MainLoop.PostDelayed(() => Deliver(request), TimeSpan.FromSeconds(delay));
            MainLoop.Post(() => completionHandler?.Invoke(null));
        }

        /// <summary>
        /// A remote notification arrives: its payload is the user info, its alert (aps.alert, a
        /// text or a title and body) is delivered as a local one is; with aps.content-available 1
        /// the app delegate's DidReceiveRemoteNotification gets it first.
        /// </summary>
        internal void Receive(NSDictionary userInfo)
        {
            var aps = userInfo["aps"] as NSDictionary;
            var alert = aps?["alert"];
            if ((aps?["content-available"] as NSNumber)?.Int32Value == 1)
            {
                (UIApplication.SharedApplication.Delegate as UIApplicationDelegate)?.DidReceiveRemoteNotification(UIApplication.SharedApplication, userInfo, result => { });
            }
            if (alert != null)
            {
                var content = new UNMutableNotificationContent
                {
                    Title = (alert as NSDictionary)?["title"]?.ToString(),
                    Body = alert is NSDictionary texts ? texts["body"]?.ToString() : alert.ToString(),
                    UserInfo = userInfo,
                };
                var request = UNNotificationRequest.FromIdentifier(Guid.NewGuid().ToString(), content, null);
                _pending.Add(request);
                Deliver(request);
            }
        }

        void Deliver(UNNotificationRequest request)
        {
            if (!_pending.Remove(request))
            {
                return;
            }
            var notification = new UNNotification(request);
            if (UIApplication.SharedApplication.ApplicationState == UIApplicationState.Active)
            {
                Action<UNNotificationPresentationOptions> done = options =>
                {
                    if (options != UNNotificationPresentationOptions.None)
                    {
                        Show(notification);
                    }
                };
                Tell("userNotificationCenter:willPresentNotification:withCompletionHandler:", handler => handler.WillPresentNotification(this, notification, done), notification, done);
            }
            else
            {
                Show(notification);
            }
        }

        void Show(UNNotification notification)
        {
            _delivered.Add(notification);
            Device.Announce($"notification: {notification.Request.Content?.Title}: {notification.Request.Content?.Body}");
        }

        /// <summary>
        /// The notifications delivered and not yet opened or removed.
        /// </summary>
        internal UNNotification[] Delivered => _delivered.ToArray();

        /// <summary>
        /// The user opens a delivered notification: it leaves the list and the delegate gets the
        /// response.
        /// </summary>
        internal void Open(UNNotification notification)
        {
            _delivered.Remove(notification);
            var response = new UNNotificationResponse(notification);
            Action done = () => { };
            Tell("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:", handler => handler.DidReceiveNotificationResponse(this, response, done), response, done);
        }

        /// <summary>
        /// Calls the delegate: a UNUserNotificationCenterDelegate by its method, another object
        /// by the method it exports for the selector.
        /// </summary>
        void Tell(string selector, Action<UNUserNotificationCenterDelegate> call, object argument, object done)
        {
            if (Delegate is UNUserNotificationCenterDelegate handler)
            {
                call(handler);
            }
            else if (Delegate is NSObject target)
            {
                new Selector(selector).FindMethod(target)?.Invoke(target, new object[] { this, argument, done });
            }
        }

        public virtual void RemoveAllPendingNotificationRequests()
        {
            _pending.Clear();
        }

        public virtual void RemovePendingNotificationRequests(string[] identifiers)
        {
            _pending.RemoveAll(r => identifiers.Contains(r.Identifier));
        }

        public virtual void RemoveAllDeliveredNotifications()
        {
            _delivered.Clear();
        }

        public virtual void RemoveDeliveredNotifications(string[] identifiers)
        {
            _delivered.RemoveAll(n => identifiers.Contains(n.Request.Identifier));
        }

        public virtual void GetPendingNotificationRequests(Action<UNNotificationRequest[]> completionHandler)
        {
            var pending = _pending.ToArray();
            MainLoop.Post(() => completionHandler?.Invoke(pending));
        }

        public virtual void GetDeliveredNotifications(Action<UNNotification[]> completionHandler)
        {
            var delivered = _delivered.ToArray();
            MainLoop.Post(() => completionHandler?.Invoke(delivered));
        }
    }
}
