using MvvmCross;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class AnalyticsStateExtensions
    {
        /// <summary>
        /// Records a user interaction on the page in that state.
        /// </summary>
        public static void ExecuteUserInteraction(this AnalyticsState state, ClickRules rule = ClickRules.PageClicks) =>
            Mvx.IoCProvider.Resolve<IAnalyticsService>().TrackEvent("user interaction", "state", state.ToString(), "rule", rule.ToString());
    }
}
