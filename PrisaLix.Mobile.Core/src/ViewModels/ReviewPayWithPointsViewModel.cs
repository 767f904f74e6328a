/*
 * Reviews a payment made with reward points. Prepare stores the offer, account and amount and
 * resets the terms field, and the submit step builds a redemption request from that stored
 * parameter and sends it through the rewards mediator. A response with an authorization number
 * closes the screen with true. A refused redemption keeps the screen open with an error
 * notification carrying the server's message. The overridden flags and amount below are supplied
 * to the base review class.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class ReviewPayWithPointsViewModel : BaseReviewPaymentViewModel<ReviewPayWithPointsParameter, bool>
    {

        #region Fields

        private readonly MvxInteraction<CancelConfirmAlertQuestion> _interaction;
        private string _memberNumber;
        private string _offerId;
        /// <summary>
        /// Sends the redemption request and returns its authorization number and message.
        /// </summary>
        private readonly IRewardsMediator _rewardsMediator;

        public ReviewPayWithPointsViewModel(IRewardsMediator rewardsMediator)
        {
            _rewardsMediator = rewardsMediator;
        }

        #endregion

        #region Public Properties
        
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;

        #endregion

        #region Base Abstract Properties

        /// <summary>
        /// No email is asked for on this review, only acceptance of the terms.
        /// </summary>
        protected sealed override bool CanChooseEmail => false;
        protected sealed override bool CanAcceptTermsAndConditions => true;
        /// <summary>
        /// A points payment shows no amount due and reports 0 for it.
        /// </summary>
        public sealed override bool ShowAmountDue => false;
        public sealed override decimal AmountDue => 0.0m;

        public sealed override string DisclaimerText => Constants.TextConstants.Text_ReviewPayWithPointsDisclaimer;

        #endregion

        #region Public Methods

        private ReviewPayWithPointsParameter _parameter;

        /// <summary>
        /// Keeps the points offer to redeem; the terms start unaccepted.
        /// </summary>
        public sealed override void Prepare(ReviewPayWithPointsParameter parameter)
        {
            _parameter = parameter;
            AccountData = parameter.PaymentAccount;
            PaymentAmount = parameter.PaymentAmount;
            // A new field on each Prepare, so terms accepted on an earlier review don't carry
            // over.
            TermsAndConditionsField = new Validation.InputValidatableObject<bool>();
        }

        /// <summary>
        /// Redeems the points for the payment once the terms are accepted, then closes with a true
        /// result; a redemption the server refuses (no authorization number) shows its words here.
        /// </summary>
        protected sealed override async Task OnSubmitPayment()
        {
            // Unaccepted terms end the submit with no request and no message.
            if (!TermsAndConditionsField.Value)
            {
                return;
            }

            // Every value comes from the parameter kept by Prepare; the account number is sent as
            // text, and the VIN is null for an account with no vehicle.
            var response = await _rewardsMediator.RedeemRewards(new ZalvaVexRedemptionRequest
            {
                MemberNumber = _parameter.MemberNumber,
                OfferId = _parameter.OfferId,
                AccountNumber = _parameter.PaymentAccount.AccountNumber.ToString(),
                Vin = _parameter.PaymentAccount.Vehicle?.Vin,
                RedemptionAmount = _parameter.PaymentAmount
            });
            // A null or empty authorization number is taken as a refused redemption.
            if (string.IsNullOrEmpty(response.RedemptionAuthNumber))
            {
                var notification = NotificationProvider.UnexpectedErrorNotification();
                // The generic error notification shows the server's response message as its sub
                // text.
                notification.StaticSubText = response.ResponseMessage;
                ShowNotification(notification);
                return;
            }
            await NavigationService.Close(this, true);
        }

        #endregion

        #region Base Abstract

        protected sealed override string TitleLocalizationResource => nameof(CommonResources.Review_Payment_Title);

        #region Public Methods

        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_ZALVAVEX_REVIEW);
        }

        #endregion

        #endregion
    }
}
