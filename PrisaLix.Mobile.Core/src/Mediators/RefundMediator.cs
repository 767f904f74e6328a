/*
 * Loads, caches and processes customer refunds through the refund service. The refund list is kept
 * under the refund key in the data store unless a reload is forced. A successful processing
 * removes that refund from the cache and publishes its amount. The account status is derived from
 * the cached refunds.
 */
using System.Threading;
using MvvmCross.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Constants;

namespace PrisaLix.Mobile.Core.Mediators
{
    public sealed class RefundMediator : BaseMediator, IRefundMediator
    {
        private readonly IRefundService _refundService;

        public RefundMediator(IMvxLogProvider logProvider, IRefundService refundService)
            : base(logProvider)
        {
            _refundService = refundService;
        }

        /// <summary>
        /// Calls the service only when force is true or no refund entry is cached yet.
        /// </summary>
        public async Task GetRefund(UserProfileResponse profile, bool force = false)
        {
            // The result, whether cached or freshly fetched, is also written to the user store.
            Api.Stores.UserStore.RefundResponse = await DataStore.GetOrCreateAsync(DataStoreKeys.Refund,
                async () =>
                {
                    // The refunds are kept per profile.
                    return await _refundService.GetRefundAmount(profile.ProfileID, CancellationToken.None);
                }, force);
        }

        public async Task<RefundPaymentMethodResponse> GetRefundPaymentMethods(Refund refund, RefundType refundType)
        {
            // The portal returns to the app's success, error or timeout address when it is done.
            var response = await _refundService.GetRefundPaymentMethods(new RefundPaymentMethodRequest
            {
                AccountNumber = refund.AccountNumber,
                RefundNumber = refund.RefundNumber,
                RefundAmount = refund.RefundAmount,
                PaymentMethod = refundType.ToString(),
                SuccessUrl = RoutingConstants.MyAccountApp.CustomerRefunds.SuccessUrl,
                ErrorUrl = RoutingConstants.MyAccountApp.CustomerRefunds.ErrorUrl,
                TimeoutUrl = RoutingConstants.MyAccountApp.CustomerRefunds.TimeoutUrl
            }, CancellationToken.None);
            return response;
        }

        public async Task<ProcessRefundResponse> ProcessRefund(ProcessRefundRequest request)
        {
            var response = await _refundService.ProcessRefund(request, CancellationToken.None);

            // The cache is changed and the message sent only on success, so a failed response
            // leaves the refund listed.
            if (!response.IsError)
            {
                // Drops the processed refund from the cache.
                DataStore.Refund.Refunds = DataStore.Refund.Refunds.Where(r => r.RefundNumber != request.RefundNumber).ToList();
                // Published after the cache update, so subscribers that reread the data store no
                // longer see this refund.
                MvxMessenger.Publish(new RefundProcessedMessage(this, request.RefundAmount));
            }

            return response;
        }

        public Enums.AccountStatusType GetRefundInstallmentAccountStatus(IDataStore dataStore, object viewModel)
        {
            // Returns Installment when any cached refund is active. A null Refund, a null Refunds
            // list or an empty list all give None.
            return dataStore.Refund?.Refunds?.Any(refund => refund.IsRefundActive) == true ? Enums.AccountStatusType.Installment : Enums.AccountStatusType.None;
        }
    }
}
