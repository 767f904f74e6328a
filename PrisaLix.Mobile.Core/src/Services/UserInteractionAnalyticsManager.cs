/*
 * Resolves the analytics service from the MvvmCross container on each call and sends a "click"
 * event whose data is given as name-value pairs.
 */
using MvvmCross;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Records the user's taps through the app's analytics service.
    /// </summary>
    public static class UserInteractionAnalyticsManager
    {
        public static void RecordClick(string content) => Mvx.IoCProvider.Resolve<IAnalyticsService>().TrackEvent("click", "content", content);

        /// <summary>
        /// Sends the CTA type's enum name under "type", after the content.
        /// </summary>
        public static void RecordClick(string content, UserInteractionCtaType contentTypeTapped, bool trackAndRepeat = false) =>
            Mvx.IoCProvider.Resolve<IAnalyticsService>().TrackEvent("click", "content", content, "type", contentTypeTapped.ToString());
    }
}
