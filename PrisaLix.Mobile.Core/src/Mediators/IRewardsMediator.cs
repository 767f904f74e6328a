using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the rewards mediator. Mediators communicate between repositories and the ViewModel.
    /// </summary>
    public interface IRewardsMediator
    {
        /// <summary>
        /// Gets the reward points of the profile's member
        /// </summary>
        Task<ZalvaVexResponse> GetRewards(UserProfileResponse profile, bool force = false);

        /// <summary>
        /// Redeems reward points
        /// </summary>
        Task<ZalvaVexRedemptionResponse> RedeemRewards(ZalvaVexRedemptionRequest request);
    }
}
