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
        DateTime _lastActivity = DateTime.UtcNow;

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
        /// Replaces the running timer with a new one.
        /// </summary>
        void SetupTimer()
        {
            _timer?.Invalidate();
            _lastActivity = DateTime.UtcNow;
            _timer = NSTimer.CreateScheduledTimer(TimeSpan.FromSeconds(ApiConstants.INACTIVITY_TIMEOUT_IN_SECS), TimeExpired);
        }
    }
}
