using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Web page for customer refunds that returns a refund status to the caller when closed.
    /// </summary>
    public sealed class CustomerRefundsWebViewModel : 
        CancelAlertWebViewModel<RefundWebViewParameter>, IMvxViewModel<RefundWebViewParameter, AciRefundStatus>
    {
        private readonly IRefundMediator _refundMediator;

        public CustomerRefundsWebViewModel(IRefundMediator refundMediator)
        {
            _refundMediator = refundMediator;
        }

        private Refund _refund;


        /// <summary>
        /// Handles redirect URLs raised by the web view.
        /// </summary>
        public IMvxAsyncCommand<string> HandleRedirectCommand { get; set; }
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }

        /// <summary>
        /// Completes any outstanding close wait when the view is torn down, so callers awaiting it
        /// never hang.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);
            // TrySetResult already ignores a completed task; the check only skips the call.
            // CloseCompletionSource must be set before this runs.
            if (!CloseCompletionSource.Task.IsCompleted)
            {
                CloseCompletionSource.TrySetResult(null);
            }
        }
    }
}
