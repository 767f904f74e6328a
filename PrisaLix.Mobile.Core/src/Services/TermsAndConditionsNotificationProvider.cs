using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The terms and conditions are read on the web site (Urls.TermsAndConditionsUrl), so there is
    /// no notice to prepare in the app.
    /// </summary>
    public sealed class TermsAndConditionsNotificationProvider : ITermsAndConditionsNotificationProvider
    {
        public Task Init() => Task.CompletedTask;
    }
}
