// Stand-in for the iOS SDK (Xamarin.iOS Foundation), headless: the notification centre, timers
// and the run loop, all running on the device's main loop (see Device/Device.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UIKit;

namespace Foundation
{
    public class NSNotification : NSObject
    {
        public NSNotification(string name, NSObject obj, NSDictionary userInfo)
        {
            Name = name;
            Object = obj;
            UserInfo = userInfo;
        }

        public string Name { get; }

        public NSObject Object { get; }

        public NSDictionary UserInfo { get; }
    }

    public class NSNotificationEventArgs : EventArgs
    {
        public NSNotificationEventArgs(NSNotification notification)
        {
            Notification = notification;
        }

        public NSNotification Notification { get; }
    }

    public class NSNotificationCenter : NSObject
    {
        readonly List<Observer> _observers = new List<Observer>();

        public static NSNotificationCenter DefaultCenter { get; } = new NSNotificationCenter();

        public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject = null)
        {
            var observer = new Observer(this, aName?.ToString(), fromObject, notify);
            lock (_observers)
            {
                _observers.Add(observer);
            }
            return observer;
        }

        public NSObject AddObserver(string aName, Action<NSNotification> notify, NSObject fromObject = null)
        {
            return AddObserver(aName == null ? null : new NSString(aName), notify, fromObject);
        }

        public void AddObserver(NSObject observer, ObjCRuntime.Selector aSelector, NSString aName, NSObject anObject)
        {
            AddObserver(aName, n => aSelector.Send(observer, n), anObject);
        }

        public void RemoveObserver(NSObject observer)
        {
            lock (_observers)
            {
                _observers.RemoveAll(o => ReferenceEquals(o, observer) || ReferenceEquals(o.Target, observer));
            }
        }

        internal void RemoveAll()
        {
            lock (_observers)
            {
                _observers.Clear();
            }
        }

        public void RemoveObservers(IEnumerable<NSObject> keys)
        {
            foreach (var key in keys)
            {
                RemoveObserver(key);
            }
        }

        public void PostNotificationName(string aName, NSObject anObject)
        {
            PostNotificationName(aName, anObject, null);
        }

        public void PostNotificationName(string aName, NSObject anObject, NSDictionary aUserInfo)
        {
            PostNotification(new NSNotification(aName, anObject, aUserInfo));
        }

        public void PostNotification(NSNotification notification)
        {
            Observer[] observers;
            lock (_observers)
            {
                observers = _observers.Where(o => (o.Name == null || o.Name == notification.Name) && (o.From == null || ReferenceEquals(o.From, notification.Object))).ToArray();
            }
            foreach (var observer in observers)
            {
                observer.Notify(notification);
            }
        }

        sealed class Observer : NSObject
        {
            readonly NSNotificationCenter _center;

            public Observer(NSNotificationCenter center, string name, NSObject from, Action<NSNotification> notify)
            {
                _center = center;
                Name = name;
                From = from;
                Notify = notify;
            }

            public string Name { get; }

            public NSObject From { get; }

            public NSObject Target { get; set; }

            public Action<NSNotification> Notify { get; }

            protected override void Dispose(bool disposing)
            {
                _center.RemoveObserver(this);
                base.Dispose(disposing);
            }
        }
    }

    public enum NSRunLoopMode
    {
        Default,
        Common,
    }

    public class NSRunLoop : NSObject
    {
        public static NSRunLoop Main { get; } = new NSRunLoop();

        /// <summary>
        /// Every thread gets the main run loop here, whereas iOS gives each thread its own run
        /// loop.
        /// </summary>
        public static NSRunLoop Current => Main;

        public static NSString NSDefaultRunLoopMode { get; } = new NSString("kCFRunLoopDefaultMode");

        public static NSString NSRunLoopCommonModes { get; } = new NSString("kCFRunLoopCommonModes");

        /// <summary>
        /// The mode argument is ignored and the timer goes on the main loop whatever run loop this
        /// is, whereas on iOS a timer fires only while its run loop runs in a matching mode.
        /// </summary>
        public void AddTimer(NSTimer timer, NSRunLoopMode forMode)
        {
            timer.Schedule();
        }

        public void AddTimer(NSTimer timer, NSString forMode)
        {
            timer.Schedule();
        }
    }

    /// <summary>
    /// A timer whose ticks run on the main loop, due on the device's clock (so `wait` fires it). A
    /// scheduled timer does not keep the device busy: the loop is idle while it only waits for a
    /// timer.
    /// </summary>
    public class NSTimer : NSObject
    {
        readonly Action<NSTimer> _action;
        object _tick;

        NSTimer(TimeSpan interval, bool repeats, Action<NSTimer> action)
        {
            TimeInterval = interval.TotalSeconds;
            Repeats = repeats;
            _action = action;
        }

        public double TimeInterval { get; }

        public bool Repeats { get; }

        public bool IsValid { get; private set; } = true;

        public static NSTimer CreateScheduledTimer(TimeSpan when, Action<NSTimer> action)
        {
            return CreateScheduledTimer(when, false, action);
        }

        public static NSTimer CreateScheduledTimer(double seconds, Action<NSTimer> action)
        {
            return CreateScheduledTimer(TimeSpan.FromSeconds(seconds), false, action);
        }

        /// <summary>
        /// Scheduling always targets the main loop, even when called from another thread, whereas
        /// on iOS a scheduled timer joins the calling thread's run loop.
        /// </summary>
        public static NSTimer CreateScheduledTimer(TimeSpan interval, bool repeats, Action<NSTimer> block)
        {
            var timer = new NSTimer(interval, repeats, block);
            timer.Schedule();
            return timer;
        }

        public static NSTimer CreateScheduledTimer(double interval, bool repeats, Action<NSTimer> block)
        {
            return CreateScheduledTimer(TimeSpan.FromSeconds(interval), repeats, block);
        }

        public static NSTimer CreateTimer(TimeSpan interval, bool repeats, Action<NSTimer> block)
        {
            return new NSTimer(interval, repeats, block);
        }

        public static NSTimer CreateTimer(double interval, bool repeats, Action<NSTimer> block)
        {
            return new NSTimer(interval <= 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(interval), repeats, block);
        }

        internal void Schedule()
        {
            if (_tick != null || !IsValid)
            {
                return;
            }
            _tick = MainLoop.PostDelayed(Tick, TimeSpan.FromSeconds(Math.Max(TimeInterval, 0.0001)), false);
        }

        void Tick()
        {
            _tick = null;
            if (Repeats)
            {
                Schedule();
            }
            Fire();
        }

        public void Fire()
        {
            if (!IsValid)
            {
                return;
            }
            if (!Repeats)
            {
                Invalidate();
            }
            _action?.Invoke(this);
        }

        public void Invalidate()
        {
            IsValid = false;
            MainLoop.Cancel(_tick);
            _tick = null;
        }

        protected override void Dispose(bool disposing)
        {
            Invalidate();
            base.Dispose(disposing);
        }
    }
}

namespace Foundation
{
    public class NSThread : NSObject
    {
        /// <summary>
        /// Each call returns a new object, so two reads on the same thread are not the same
        /// instance, unlike iOS.
        /// </summary>
        public static NSThread Current => new NSThread();

        public static bool IsMain => MainLoop.IsMainThread;

        public bool IsMainThread => MainLoop.IsMainThread;
    }
}
