/*
 * Calls the backend refund endpoints through the injected HTTP client. GetRefundAmount puts the
 * profile id into its endpoint template and sends a GET, while GetRefundPaymentMethods and
 * ProcessRefund POST their request object as the body. Each appends its endpoint to BaseURL and
 * returns whatever RawContent deserializes from the reply. The methods share no state, so they can
 * be called in any order.
 */
using System;
using MvvmCross.Logging;
using System.Threading;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;



using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Services;

namespace PrisaLix.Mobile.Api.Services
{
    public sealed class RefundService : BaseService, IRefundService
    {
        public RefundService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
        }

        public async Task<RefundResponse> GetRefundAmount(long profileId, CancellationToken cancellationToken)
        {
            // Replace swaps each "{profileId}" in the template for the id's decimal text, so
            // profileId 42 puts "42" in its place; a template without the placeholder is used
            // unchanged.
            var getEndpoint = ApiEvnConfigHelper.BackendEndpoints.PayOff_GetRefundAmount.Replace("{profileId}", profileId.ToString());
            var httpResponseMessage = await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + getEndpoint, cancellationToken);
            return await httpResponseMessage.RawContent<RefundResponse>();
        }

        public async Task<RefundPaymentMethodResponse> GetRefundPaymentMethods(RefundPaymentMethodRequest paymentMethodRequest, CancellationToken cancellationToken)
        {
            var postEndPoint = ApiEvnConfigHelper.BackendEndpoints.PayOff_GetRefundPaymentMethods;
            // ToStringContent serializes the request object as the POST body; the reply's status
            // is not checked here before RawContent runs.
            var httpResponseMessage = await _httpClient.PostAsync(ApiEvnConfigHelper.BaseURL + postEndPoint, paymentMethodRequest.ToStringContent(), cancellationToken);
            return await httpResponseMessage.RawContent<RefundPaymentMethodResponse>();
        }

        public async Task<ProcessRefundResponse> ProcessRefund(ProcessRefundRequest request, CancellationToken cancellationToken)
        {
            var postEndPoint = ApiEvnConfigHelper.BackendEndpoints.PayOff_ProcessRefundRequest;
            var httpResponseMessage = await _httpClient.PostAsync(ApiEvnConfigHelper.BaseURL + postEndPoint, request.ToStringContent(), cancellationToken);
            return await httpResponseMessage.RawContent<ProcessRefundResponse>();
        }
    }
}
