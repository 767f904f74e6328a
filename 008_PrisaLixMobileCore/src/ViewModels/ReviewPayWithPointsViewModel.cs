using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Client.API.Configuration;
using PrisaLix.Mobile.Core.Controls;
using PrisaLix.Mobile.Core.Http;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base.Payment;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.ViewModels.PaymentLandingPage;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Review step for paying with reward points; most behaviour comes from the shared review base
    /// class.
    /// </summary>
    public sealed class ReviewPayWithPointsViewModel : BaseReviewPaymentViewModel<ReviewPayWithPointsParameter, bool>
    {

        #region Fields

        private readonly MvxInteraction<CancelConfirmAlertQuestion> _interaction;
        private string _memberNumber;
        private string _offerId;
        private readonly IRewardsMediator _rewardsMediator;

        #endregion

        #region Public Properties
        
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;

        #endregion

        #region Base Abstract Properties

        /// <summary>
        /// Points payments never offer an email choice but always require accepting the terms.
        /// </summary>
        protected sealed override bool CanChooseEmail => false;
        protected sealed override bool CanAcceptTermsAndConditions => true;
        /// <summary>
        /// No amount due is shown for a points payment, so the amount is fixed at zero.
        /// </summary>
        public sealed override bool ShowAmountDue => false;
        public sealed override decimal AmountDue => 0.0m;

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds nothing to the base preparation; kept only to seal the override.
        /// </summary>
        public sealed override void Prepare(ReviewPayWithPointsParameter parameter)
        {
            base.Prepare(parameter);
        }

        #endregion

        #region Base Abstract

        protected sealed override string TitleLocalizationResource => CommonResources.Review_Payment_Title;

        #region Public Methods

        /// <summary>
        /// Records a page view under the rewards review page name.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackPageViewed(Resources.AnalyticsConstants.Pages.PAGE_VIEW_ZALVAVEX_REVIEW);
        }

        #endregion

        #endregion
    }
}
