/*
 * Offers two refund routes for the refund that Prepare hands in. In the electronic route, the
 * refund mediator supplies a portal address, a web view opens it, and the status the web view
 * closes with picks an alert. In the mail route, a separate screen handles a mailed check. Both
 * commands read the refund kept in _refund, so Prepare must run before either is used. The mail
 * route closes this screen only when its screen reports true; the portal route leaves this screen
 * open after the alert.
 */
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class RefundMethodsViewModel : CancelViewModel<Refund>
    {

        #region Fields

        /// <summary>
        /// Supplies the refund payment methods; only their URL is used here.
        /// </summary>
        private readonly IRefundMediator _refundMediator;

        public RefundMethodsViewModel(IRefundMediator refundMediator)
        {
            _refundMediator = refundMediator;
            GoToFundingPortalCommand = new MvxAsyncCommand(GoToFundingPortalAsync);
            // A claim sent by mail closes this screen too, back to where the refund was offered.
            SelectMailRefundCommand = new MvxAsyncCommand(async () =>
            {
                // The mail screen gets the same refund wrapped in a ProcessRefundParameter and
                // returns true when the claim was sent; a false result leaves the user here to
                // pick again.
                if (await NavigationService.Navigate<ProcessMailRefundViewModel, ProcessRefundParameter, bool>(new ProcessRefundParameter(_refund)))
                {
                    await NavigationService.Close(this);
                }
            });
        }

        /// <summary>
        /// Set only by Prepare and read by both commands.
        /// </summary>
        private Refund _refund;

        #endregion

        #region Public Properties

        /// <summary>
        /// A command to open funding portal page.
        /// </summary>
        public IMvxAsyncCommand GoToFundingPortalCommand { get; set; }

        /// <summary>
        /// A command to choose a mail refund.
        /// </summary>
        public IMvxAsyncCommand SelectMailRefundCommand { get; set; }

        #endregion

        #region Base Abstract

        protected sealed override string TitleLocalizationResource => nameof(CommonResources.Refund_Title);

        #region Public Methods

        public sealed override void Prepare(Refund parameter)
        {
            _refund = parameter;
        }

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_REFUND_METHOD);
        }

        #endregion

        #endregion

        #region Helpers

        /// <summary>
        /// Asks for the electronic refund portal, opens it, then tells the status it closed with.
        /// </summary>
        private async System.Threading.Tasks.Task GoToFundingPortalAsync()
        {
            // The request names the electronic type, so the result carries the portal URL that is
            // opened next.
            var paymentMethods = await _refundMediator.GetRefundPaymentMethods(_refund, RefundType.Electronic);
            // The web view gets this screen's title, the portal URL and the refund, and it closes
            // with the refund status the portal left.
            var status = await NavigationService.Navigate<CustomerRefundsWebViewModel, RefundWebViewParameter, AciRefundStatus>(
                new RefundWebViewParameter(Title, paymentMethods.Url, _refund));
            ShowRefundNotificationFromStatus(status);
        }

        /// <summary>
        /// Only Pending, InProgress and Issued have a message; any other status shows no alert.
        /// </summary>
        private void ShowRefundNotificationFromStatus(AciRefundStatus status)
        {
            switch (status)
            {
                case AciRefundStatus.Pending:
                    UserDialogs.Instance.AlertAsync(CommonResources.Refund_RequestPending);
                    break;
                case AciRefundStatus.InProgress:
                    UserDialogs.Instance.AlertAsync(CommonResources.Refund_RequestInProgress);
                    break;
                case AciRefundStatus.Issued:
                    UserDialogs.Instance.AlertAsync(CommonResources.Refund_Issued);
                    break;
            }
        }

        #endregion

        public string ViewHeaderText => Resources.CommonResources.RefundMethods_ViewHeaderText;

        public string CopyLabelText => Resources.CommonResources.RefundMethods_CopyLabelText;

        public string AddRefundMethodButtonText => Resources.CommonResources.AddRefundMethodButtonText;

        public string SendCheckButtonText => Resources.CommonResources.SendCheckButtonText;

        /// <summary>
        /// The cancel label comes from the localizer by key rather than from CommonResources like
        /// the other labels.
        /// </summary>
        public sealed override string CancelButtonText => Localization.Localizer.GetString("Cancel");
    }
}
