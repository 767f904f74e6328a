using PrisaLix.Mobile.Core.Enums;
 using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class WebViewModel
        : BaseWebViewModel
    {
        /// <summary>
        /// The page name and options depend on WebOps, so the analytics name follows which external
        /// page was opened.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            (string page, string[] options) = AnalyticsPageView.GetBasicPaymentsExternalRedirect(WebOps);
            AnalyticsHelper.SendAnalytics(page, options);
        }
    }
}
