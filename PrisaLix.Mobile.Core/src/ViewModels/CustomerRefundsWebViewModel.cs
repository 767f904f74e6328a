using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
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
            HandleRedirectCommand = new MvxAsyncCommand<string>(HandleRedirectAsync);
        }

        private Refund _refund;

        public override void Prepare(RefundWebViewParameter parameter)
        {
            base.Prepare(parameter);
            _refund = parameter.Refund;
        }

        /// <summary>
        /// The portal returns to the success address with the funding account it took: the refund
        /// is then confirmed to that account, and a processed refund closes the portal as issued.
        /// The error and timeout addresses show the refund error.
        /// </summary>
        private async Task HandleRedirectAsync(string url)
        {
            if (url.StartsWith(RoutingConstants.MyAccountApp.CustomerRefunds.SuccessUrl))
            {
                var query = System.Web.HttpUtility.ParseQueryString(new System.Uri(url).Query);
                var parameter = new ProcessRefundParameter(_refund)
                {
                    SsoKey = query["ssoSessionKey"],
                    Status = query["ssoSessionStatus"],
                    Reason = query["ssoSessionStatusReason"],
                    TokenId = query["tokenId"],
                    FundingAccount = query["maskedAccountNumber"],
                    SingleUse = query["singleUseIndicator"],
                    ExpiryDate = query["cardExpirationDate"],
                    FundingAccountSubType = query["accountSubType"],
                    Nickname = query["nickname"]
                };
                if (await NavigationService.Navigate<ProcessBankOrDebitRefundViewModel, ProcessRefundParameter, bool>(parameter))
                {
                    await NavigationService.Close(this, AciRefundStatus.Issued);
                }
            }
            else if (url.StartsWith(RoutingConstants.MyAccountApp.CustomerRefunds.ErrorUrl) || url.StartsWith(RoutingConstants.MyAccountApp.CustomerRefunds.TimeoutUrl))
            {
                ShowRefundErrorNotification(null);
            }
        }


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
            // TrySetResult already ignores a completed task; the check only skips the call. A
            // close with a result has already taken the source away.
            if (CloseCompletionSource?.Task.IsCompleted == false)
            {
                CloseCompletionSource.TrySetResult(null);
            }
        }
    }
}
