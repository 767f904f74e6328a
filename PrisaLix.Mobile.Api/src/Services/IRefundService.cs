/*
 * Declares the refund calls: the amount for a profile, the payment methods it may go to, and
 * processing it.
 */
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IRefundService
    {
        /// <summary>
        /// The profile ID is a long.
        /// </summary>
        Task<RefundResponse> GetRefundAmount(long profileId, CancellationToken cancellationToken);
        Task<RefundPaymentMethodResponse> GetRefundPaymentMethods(RefundPaymentMethodRequest paymentMethodRequest, CancellationToken cancellationToken);
        Task<ProcessRefundResponse> ProcessRefund(ProcessRefundRequest request, CancellationToken cancellationToken);
    }
}
