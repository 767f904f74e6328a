using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Opens the task hub's pages in the browser. The app's reminders reach it as push messages,
    /// so the page opened is the message channel's.
    /// </summary>
    public sealed class WebHelper : IWebHelper
    {
        readonly IDeviceHelper _deviceHelper;

        public WebHelper(IDeviceHelper deviceHelper)
        {
            _deviceHelper = deviceHelper;
        }

        public Task OpenTaskHubMenuWebPage(long accountNumber, string messageUrlTemplate, string smsUrlTemplate, string emailUrlTemplate)
        {
            return _deviceHelper.OpenBrowser(string.Format(messageUrlTemplate, accountNumber));
        }
    }
}
