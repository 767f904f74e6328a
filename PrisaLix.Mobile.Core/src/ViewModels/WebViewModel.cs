using PrisaLix.Mobile.Core.Enums;
 using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class WebViewModel
        : BaseWebViewModel
    {
        /// <summary>
        /// The page name and options follow which external page was opened.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            (string page, string[] options) = (Title, new[] { WebViewUrl });
            AnalyticsService.TrackEvent(page, options);
        }
    }
}
