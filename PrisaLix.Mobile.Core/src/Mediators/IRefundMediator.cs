using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the refund mediator. Mediators communicate between repositories and the ViewModel.
    /// </summary>
    public interface IRefundMediator
    {
        /// <summary>
        /// Loads the customer's refunds into the data store
        /// </summary>
        Task GetRefund(UserProfileResponse profile, bool force = false);

        /// <summary>
        /// Gets the ways a refund can be paid out
        /// </summary>
        Task<RefundPaymentMethodResponse> GetRefundPaymentMethods(Refund refund, RefundType refundType);

        /// <summary>
        /// Claims a refund
        /// </summary>
        Task<ProcessRefundResponse> ProcessRefund(ProcessRefundRequest request);

        /// <summary>
        /// How the signed-in profile's refund is paid out (None without a refund).
        /// </summary>
        Enums.AccountStatusType GetRefundInstallmentAccountStatus(Services.IDataStore dataStore, object viewModel);
    }
}
