using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The service used to handle auto link notifications
    /// </summary>
    public interface IAutoLinkService
    {
        /// <summary>
        /// Checks to see if any new accounts have been auto linked to an account
        /// </summary>
        /// <param name="viewModel">the current view model</param>
        /// <param name="profileData">the profile data received from api</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task CheckForNewlyLinkedAccounts(IBaseViewModel viewModel, UserProfileResponse profileData);

        /// <summary>
        /// Informs the API that the user has acknowledged the new accounts exists
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task MarkProfileAsViewed(IBaseViewModel viewModel);

    }
}
