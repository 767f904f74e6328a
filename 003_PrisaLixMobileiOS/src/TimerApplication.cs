/*
 * Replaces UIApplication so that touches restart an inactivity timer, and serves as the app's
 * inactivity service. SendEvent calls ExtendSession, which restarts the timer only while the user
 * is signed in. When the timer expires, TimeExpired does one of three things: it sets
 * AppDelegate's ApplicationWillTerminateWhenBackgrounded flag, shows a local notice, or, once the
 * notice has been shown, posts the timeout notification.
 */
using Foundation;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using MvvmCross;
using System;
using System.Linq;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    [Register("TimerApplication")]
    public sealed partial class TimerApplication : UIApplication, IAppInactivityService
    {
        NSTimer _timer = null;
        IMainApplication _mainApplication;
        /// <summary>
        /// Resolved from the container on first use and cached.
        /// </summary>
        IMainApplication MainApplication => _mainApplication ?? (_mainApplication = Mvx.IoCProvider.Resolve<IMainApplication>());

        /// <summary>
        /// Restarts the timer only when a timer exists, the delegate is AppDelegate and the user is
        /// signed in. It also clears AppDelegate's flag, so the next expiry is checked again.
        /// </summary>
        public void ExtendSession()
        {
            if (_timer != null && 
                this.Delegate is AppDelegate appDelegate &&
                GetDataStore().GetToken() != null)
            {
                appDelegate.ApplicationWillTerminateWhenBackgrounded = false;
                SetupTimer();
            }
        }

        /// <summary>
        /// Only screens that implement ILoginRequired and want the timer can time out. A screen
        /// busy with background work sets a flag for later instead of showing the notice; a
        /// notice left without a touch or a tap ends the session at the next expiry.
        /// </summary>
        void TimeExpired(NSTimer timer)
        {
            if (GetDataStore().GetToken() != null &&
                this.Delegate is AppDelegate appDelegate &&
                !appDelegate.ApplicationWillTerminateWhenBackgrounded &&
                CurrentScreen != null &&
                CurrentScreen is ILoginRequired &&
                (CurrentScreen as ILoginRequired).ShouldStartInactivityTimer())
            {
                if (CurrentScreen is ILoginRequired && (CurrentScreen as ILoginRequired).IsHandlingBackground())
                {
                    // While this flag is set, every later expiry skips all three outcomes until
                    // ExtendSession clears it.
                    appDelegate.ApplicationWillTerminateWhenBackgrounded = true;
                }
                else if (_noticeShown)
                {
                    NSNotificationCenter.DefaultCenter.PostNotificationName(ApplicationDidTimeoutNotification, null);
                }
                else
                {
                    ShowTimeoutPushNotification();
                    _noticeShown = true;
                }
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Maintaining session since timer fired but not logged in");
            }
        }

        /// <summary>
        /// Shows the notice as a local notification, then restarts the timer, so a full period
        /// passes before the next expiry posts the timeout.
        /// </summary>
        void ShowTimeoutPushNotification()
        {
            System.Diagnostics.Debug.WriteLine("Push Notification Triggered");
            LocalNotificationHelper.Instance.DisplayMessage(new FCMNotificationMessage()
            {
                Body = LocalizableStrings.Resources.LocalPushMessage,
                Sound = "default",
                Title = LocalizableStrings.Resources.ShortAppName,
                Type = PrisaLix.Mobile.Core.Messages.LocalPushMessages.SessionInactive,
            });
            ((IAppInactivityService)this).ExtendSession();
        }

        void HandlePushNotificationError(NSError error)
        {
            System.Diagnostics.Debug.WriteLine($"Failed to register local notification, error: {error.Description}");
        }

        /// <summary>
        /// The event is dispatched first. A touch in the Began, Moved, Stationary or Ended phase
        /// then restarts the timer; an event whose touches are all cancelled does not.
        /// </summary>
        public override void SendEvent(UIEvent uievent)
        {
            base.SendEvent(uievent);

            if (uievent.Type == UIEventType.Touches &&
                uievent.AllTouches.ToArray<UITouch>().Any(touch => touch.Phase == UITouchPhase.Ended ||
                touch.Phase == UITouchPhase.Began ||
                touch.Phase == UITouchPhase.Moved ||
                touch.Phase == UITouchPhase.Stationary))
            {
                ((IAppInactivityService)this).ExtendSession();
            }
            
        }
    }
}
