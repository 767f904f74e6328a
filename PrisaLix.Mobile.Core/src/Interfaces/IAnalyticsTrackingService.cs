using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Service for tracking analytics items
    /// </summary>
    public interface IAnalyticsTrackingService
    {
        /// <summary>
        /// Tracks analytics event
        /// </summary>
        /// <param name="eventName">The name of the event</param>
        /// <param name="data">The metadata for the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TrackEvent(string eventName, Dictionary<string, string> data = null);
    }
}
