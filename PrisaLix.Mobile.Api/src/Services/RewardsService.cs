/*
 * Reads a member's ZalvaVex point balance with a GET and submits a redemption with a POST. Both
 * append their endpoint to BaseURL and deserialize the reply with RawContent.
 */
using System;
using MvvmCross.Logging;
using System.Threading;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;



using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Services;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public sealed class RewardsService : BaseService, IRewardsService
    {
        public RewardsService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
        }

        public async Task<ZalvaVexResponse> GetZalvaVexPoints(string memberNumber, CancellationToken cancellationToken)
        {
            // The member number is inserted as given, so 1001 puts "1001" in place of
            // "{memberNumber}"; with a null memberNumber, Replace removes the placeholder.
            var getEndpoint = ApiEvnConfigHelper.BackendEndpoints.PayOff_GetZalvaVexPoints.Replace("{memberNumber}", memberNumber);
            var httpResponseMessage = await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + getEndpoint, cancellationToken);
            return await httpResponseMessage.RawContent<ZalvaVexResponse>();
        }

        public async Task<ZalvaVexRedemptionResponse> DoZalvaVexRedemption(ZalvaVexRedemptionRequest redemptionRequest, CancellationToken cancellationToken)
        {
            var postEndpoint = ApiEvnConfigHelper.BackendEndpoints.PayOff_PostZalvaVexRedemption;
            // The redemption request is serialized by ToStringContent and sent as the POST body.
            var httpResponseMessage = await _httpClient.PostAsync(ApiEvnConfigHelper.BaseURL + postEndpoint, redemptionRequest.ToStringContent(), cancellationToken);
            return await httpResponseMessage.RawContent<ZalvaVexRedemptionResponse>();
        }
    }
}
