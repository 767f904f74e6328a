using System.Threading.Tasks;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Opens the web pages of the task hub menu for an account.
    /// </summary>
    public interface IWebHelper
    {
        Task OpenTaskHubMenuWebPage(long accountNumber, string messageUrlTemplate, string smsUrlTemplate, string emailUrlTemplate);
    }
}
