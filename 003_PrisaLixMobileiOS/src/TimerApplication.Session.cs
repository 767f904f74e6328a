using System;
using System.Linq;
using Foundation;
using MvvmCross;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.iOS.Navigation;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The inactivity timer itself: started again on every extension, it fires after
    /// INACTIVITY_TIMEOUT_IN_SECS without a touch.
    /// </summary>
    public sealed partial class TimerApplication
    {
        /// <summary>
        /// Posted when the session has timed out; the app delegate observes it.
        /// </summary>
        public const string ApplicationDidTimeoutNotification = "ApplicationDidTimeout";

        DateTime _lastActivity = DateTime.UtcNow;

        /// <summary>
        /// Whether the session-inactive notice has been shown since the timer was last started by
        /// a touch or a tap on the notice.
        /// </summary>
        bool _noticeShown;

        /// <summary>
        /// Seconds since the timer was last started, that is since the last touch.
        /// </summary>
        public double IdleSeconds => (DateTime.UtcNow - _lastActivity).TotalSeconds;

        /// <summary>
        /// The view model of the screen on top, or null before the first screen is shown.
        /// </summary>
        object CurrentScreen => Mvx.IoCProvider.TryResolve<IScreenPresenter>(out var presenter) ? presenter.ViewModelFragments.LastOrDefault()?.ViewModel : null;

        IDataStore GetDataStore()
        {
            return Mvx.IoCProvider.Resolve<IDataStore>();
        }

        /// <summary>
        /// Starts the timer once a screen that needs a signed-in user shows, when none runs (the
        /// first after sign-in, or after one that found no such screen); ExtendSession restarts it.
        /// </summary>
        public void StartTimer()
        {
            if (_timer?.IsValid != true && GetDataStore().GetToken() != null)
            {
                SetupTimer();
            }
        }

        /// <summary>
        /// Replaces the running timer with a new one.
        /// </summary>
        void SetupTimer()
        {
            _timer?.Invalidate();
            _noticeShown = false;
            _lastActivity = DateTime.UtcNow;
            _timer = NSTimer.CreateScheduledTimer(TimeSpan.FromSeconds(ApiConstants.INACTIVITY_TIMEOUT_IN_SECS), TimeExpired);
        }
    }
}
