/*
 * Declares reading a member's ZalvaVex points by member number and redeeming points with a request
 * object.
 */
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IRewardsService
    {
        Task<ZalvaVexResponse> GetZalvaVexPoints(string memberNumber, CancellationToken cancellationToken);
        Task<ZalvaVexRedemptionResponse> DoZalvaVexRedemption(ZalvaVexRedemptionRequest redemptionRequest, CancellationToken cancellationToken);
    }
}
