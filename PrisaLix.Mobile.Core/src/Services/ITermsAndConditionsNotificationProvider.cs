using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Prepares the notice of changed terms and conditions shown on the welcome screens.
    /// </summary>
    public interface ITermsAndConditionsNotificationProvider
    {
        Task Init();
    }
}
