/*
 * Reads and redeems a member's reward points and caches the balance in the data store. The
 * ZalvaVex property on the store is a fast path in front of the keyed Rewards cache entry. A
 * forced read overwrites that property, and a ClearRewardsCacheMessage from the messenger sets it
 * back to null. Each redemption is followed by a forced read, so the cached balance matches what
 * the service reports after it.
 */
using System.Threading;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Core.Messages;

namespace PrisaLix.Mobile.Core.Mediators
{
    public sealed class RewardsMediator : BaseMediator, IRewardsMediator
    {
        private readonly IRewardsService _rewardsService;

        public RewardsMediator(IMvxLogProvider logProvider, IRewardsService rewardsService)
            : base(logProvider)
        {
            _rewardsService = rewardsService;
            // The token is kept in the base class's list, which holds the subscription for the
            // life of this mediator.
            SubscriptionTokens.Add(MvxMessenger.Subscribe<ClearRewardsCacheMessage>(OnClearZalvaVex));
        }

        /// <summary>
        /// Clearing the property makes the next non-forced read fall back to the keyed cache.
        /// </summary>
        private void OnClearZalvaVex(ClearRewardsCacheMessage message)
        {
            DataStore.ZalvaVex = null;
        }

        public async Task<ZalvaVexResponse> GetRewards(UserProfileResponse profile, bool force = false)
        {
            // A forced read bypasses the keyed cache and writes the ZalvaVex property directly.
            if (force)
            {
                DataStore.ZalvaVex = await _rewardsService.GetZalvaVexPoints(profile.MemberNumber, CancellationToken.None);
                return DataStore.ZalvaVex;
            }
            else
            {
                // A read from the keyed entry does not set the ZalvaVex property. Until a forced
                // read fills it, every call goes through GetOrCreateAsync.
                return DataStore.ZalvaVex ?? await DataStore.GetOrCreateAsync(DataStoreKeys.Rewards,
                    async () =>
                    {
                        return await _rewardsService.GetZalvaVexPoints(profile.MemberNumber, CancellationToken.None);
                    }, false);
            }
        }

        public async Task<ZalvaVexRedemptionResponse> RedeemRewards(ZalvaVexRedemptionRequest request)
        {
            var response = await _rewardsService.DoZalvaVexRedemption(request, CancellationToken.None);

            // after the request, get the rewards again
            await GetRewards(DataStore.Profile, true);

            // The redemption response is returned as the service gave it, whatever it reports. The
            // refresh above runs in either case.
            return response;
        }
    }
}
